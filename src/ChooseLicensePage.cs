/*
 * Shows one product's licenses as rows and reports which row the user picked. Rows are added in
 * the order of the license array, so a row index is also that license's index in the array. The
 * node reading SelectedLicenseIndex uses it directly against that same array.
 */
using System.Windows.Forms;
using Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ChooseLicensePage : WizardPage
    {
        private ListView _licensesListView;
        private ColumnHeader _keyColumnHeader;
        private ColumnHeader _descriptionColumnHeader;
        private ColumnHeader _expDateColumnHeader;
        private Label _captionLabel;

        public ChooseLicensePage()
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
            this._licensesListView = new System.Windows.Forms.ListView();
            this._keyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._expDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._captionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // _licensesListView
            this._licensesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._keyColumnHeader,
            this._descriptionColumnHeader,
            this._expDateColumnHeader});
            this._licensesListView.FullRowSelect = true;
            this._licensesListView.GridLines = true;
            this._licensesListView.HideSelection = false;
            this._licensesListView.Location = new System.Drawing.Point(0, 24);
            this._licensesListView.MultiSelect = false;
            this._licensesListView.Name = "_licensesListView";
            this._licensesListView.Size = new System.Drawing.Size(404, 168);
            this._licensesListView.TabIndex = 0;
            this._licensesListView.View = System.Windows.Forms.View.Details;
            // _keyColumnHeader
            this._keyColumnHeader.Text = "License Key";
            this._keyColumnHeader.Width = 160;
            // _descriptionColumnHeader
            this._descriptionColumnHeader.Text = "Description";
            this._descriptionColumnHeader.Width = 150;
            // _expDateColumnHeader
            this._expDateColumnHeader.Text = "Expires";
            this._expDateColumnHeader.Width = 84;
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(-2, 0);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(404, 23);
            this._captionLabel.TabIndex = 1;
            // ChooseLicensePage
            this.Controls.Add(this._licensesListView);
            this.Controls.Add(this._captionLabel);
            this.Name = "ChooseLicensePage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
        }
        #endregion

        public void SetContent(string productName, LicenseKey[] licenses)
        {
            _captionLabel.Text = string.Format("Choose the license to register for {0}:", productName);
            // Clears rows left from the previous product, since the node reuses one page instance
            // for each product.
            _licensesListView.Items.Clear();
            foreach (LicenseKey license in licenses)
            {
                ListViewItem item = new ListViewItem(license.Key);
                item.SubItems.Add(license.Description);
                // The expiry date is formatted with the current culture's short date pattern.
                item.SubItems.Add(license.ExpDate.ToShortDateString());
                _licensesListView.Items.Add(item);
            }
        }

        // -1 when no license is selected.
        public int SelectedLicenseIndex
        {
            // MultiSelect is off, so at most one index is selected and the first is the only one.
            get { return (_licensesListView.SelectedIndices.Count == 0) ? -1 : _licensesListView.SelectedIndices[0]; }
            set { _licensesListView.Items[value].Selected = true; }
        }
    }
}
