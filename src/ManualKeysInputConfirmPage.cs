/*
 * Confirmation page listing each given product's name beside the key held in its LicenseKey
 * property. That is the in-memory value, not what the registry holds.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ManualKeysInputConfirmPage : WizardPage
    {
        private ListView _listView;
        private ColumnHeader _productColumnHeader;
        private ColumnHeader _keyColumnHeader;
        private Label _captionLabel;

        public ManualKeysInputConfirmPage()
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
            this._listView = new System.Windows.Forms.ListView();
            this._productColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._keyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._captionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // _listView
            this._listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._productColumnHeader,
            this._keyColumnHeader});
            this._listView.FullRowSelect = true;
            this._listView.GridLines = true;
            this._listView.Location = new System.Drawing.Point(0, 24);
            this._listView.Name = "_listView";
            this._listView.Size = new System.Drawing.Size(404, 168);
            this._listView.TabIndex = 0;
            this._listView.View = System.Windows.Forms.View.Details;
            // _productColumnHeader
            this._productColumnHeader.Text = "Product Name";
            this._productColumnHeader.Width = 184;
            // _keyColumnHeader
            this._keyColumnHeader.Text = "License Key";
            this._keyColumnHeader.Width = 210;
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(-2, 0);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(378, 23);
            this._captionLabel.TabIndex = 1;
            this._captionLabel.Text = "Press Finish to register the following license keys:";
            // ManualKeysInputConfirmPage
            this.Controls.Add(this._listView);
            this.Controls.Add(this._captionLabel);
            this.Name = "ManualKeysInputConfirmPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
        }
        #endregion

        public void SetContent(ProductInfo[] products)
        {
            // Clears earlier rows, so showing the page again with a changed product set leaves no
            // stale entries.
            _listView.Items.Clear();
            foreach (ProductInfo pi in products)
            {
                ListViewItem item = new ListViewItem(pi.Name);
                item.SubItems.Add(pi.LicenseKey);
                _listView.Items.Add(item);
            }
        }
    }
}
