/*
 * Presents the wizard's first choice as one group of radio buttons and reports the chosen action
 * as a number. All five buttons are added straight to the page's own Controls, so Windows Forms
 * treats them as one mutually exclusive group. The Internet request option starts checked, so
 * SelectedActionIndex normally finds a checked button. The link label's LinkArea(9, 4) covers the
 * word "case", and clicking it opens a case submission web page through the shell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ChooseActionPage : WizardPage
    {
        private RadioButton _requestViaWebRadioButton;
        private RadioButton _enterManuallyRadioButton;
        private RadioButton _unregisterRadioButton;
        private Label label1;
        private RadioButton _viewKeysRadioButton;
        private LinkLabel _noteLinkLabel;
        private RadioButton _saveLicRadioButton;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ChooseActionPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._requestViaWebRadioButton = new System.Windows.Forms.RadioButton();
            this._enterManuallyRadioButton = new System.Windows.Forms.RadioButton();
            this._unregisterRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._viewKeysRadioButton = new System.Windows.Forms.RadioButton();
            this._noteLinkLabel = new System.Windows.Forms.LinkLabel();
            this._saveLicRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // _requestViaWebRadioButton
            this._requestViaWebRadioButton.Checked = true;
            this._requestViaWebRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._requestViaWebRadioButton.Location = new System.Drawing.Point(24, 32);
            this._requestViaWebRadioButton.Name = "_requestViaWebRadioButton";
            this._requestViaWebRadioButton.Size = new System.Drawing.Size(208, 24);
            this._requestViaWebRadioButton.TabIndex = 0;
            this._requestViaWebRadioButton.TabStop = true;
            this._requestViaWebRadioButton.Text = "Request license keys via the Internet";
            // _enterManuallyRadioButton
            this._enterManuallyRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._enterManuallyRadioButton.Location = new System.Drawing.Point(24, 58);
            this._enterManuallyRadioButton.Name = "_enterManuallyRadioButton";
            this._enterManuallyRadioButton.Size = new System.Drawing.Size(208, 24);
            this._enterManuallyRadioButton.TabIndex = 1;
            this._enterManuallyRadioButton.Text = "Enter license keys manually";
            // _unregisterRadioButton
            this._unregisterRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._unregisterRadioButton.Location = new System.Drawing.Point(24, 136);
            this._unregisterRadioButton.Name = "_unregisterRadioButton";
            this._unregisterRadioButton.Size = new System.Drawing.Size(208, 24);
            this._unregisterRadioButton.TabIndex = 3;
            this._unregisterRadioButton.Text = "Unregister license keys";
            // label1
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Choose action to perform:";
            // _viewKeysRadioButton
            this._viewKeysRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._viewKeysRadioButton.Location = new System.Drawing.Point(24, 84);
            this._viewKeysRadioButton.Name = "_viewKeysRadioButton";
            this._viewKeysRadioButton.Size = new System.Drawing.Size(208, 24);
            this._viewKeysRadioButton.TabIndex = 2;
            this._viewKeysRadioButton.Text = "View registered license keys";
            // _noteLinkLabel
            this._noteLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(9, 4);
            this._noteLinkLabel.Location = new System.Drawing.Point(0, 168);
            this._noteLinkLabel.Name = "_noteLinkLabel";
            this._noteLinkLabel.Size = new System.Drawing.Size(384, 16);
            this._noteLinkLabel.TabIndex = 4;
            this._noteLinkLabel.TabStop = true;
            this._noteLinkLabel.Text = "Submit a case for any license key related questions.";
            this._noteLinkLabel.UseCompatibleTextRendering = true;
            this._noteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._noteLinkLabel_LinkClicked);
            // _saveLicRadioButton
            this._saveLicRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._saveLicRadioButton.Location = new System.Drawing.Point(24, 110);
            this._saveLicRadioButton.Name = "_saveLicRadioButton";
            this._saveLicRadioButton.Size = new System.Drawing.Size(208, 24);
            this._saveLicRadioButton.TabIndex = 5;
            this._saveLicRadioButton.Text = "Save registered license keys to LIC files";
            // ChooseActionPage
            this.Controls.Add(this._saveLicRadioButton);
            this.Controls.Add(this._noteLinkLabel);
            this.Controls.Add(this._viewKeysRadioButton);
            this.Controls.Add(this._unregisterRadioButton);
            this.Controls.Add(this._enterManuallyRadioButton);
            this.Controls.Add(this._requestViaWebRadioButton);
            this.Controls.Add(this.label1);
            this.Name = "ChooseActionPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);

        }
        #endregion

        private void _noteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://dalrivex.com/MyDalrivex/CreateCase.aspx");
        }

        /// <summary>
        /// Index order is fixed by the checks below, not by screen position. Saving to LIC files
        /// sits fourth on screen (y 110) but returns 4, while unregistering sits last (y 136) and
        /// returns 3. Throws ApplicationException only if no button is checked.
        /// </summary>
        public int SelectedActionIndex
        {
            get
            {
                if (_requestViaWebRadioButton.Checked)
                {
                    return 0;
                }
                if (_enterManuallyRadioButton.Checked)
                {
                    return 1;
                }
                if (_viewKeysRadioButton.Checked)
                {
                    return 2;
                }
                if (_unregisterRadioButton.Checked)
                {
                    return 3;
                }
                if (_saveLicRadioButton.Checked)
                {
                    return 4;
                }
                throw new ApplicationException("Internal error. Incorrect internal state.");
            }
        }
    }
}
