/*
 * Shows a read-only table pairing each product name with the status text of its license key
 * request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class RequestResultPage : WizardPage
    {
        private System.Windows.Forms.ListView _listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public RequestResultPage()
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
            this._listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // _listView
            this._listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._listView.FullRowSelect = true;
            this._listView.GridLines = true;
            this._listView.Location = new System.Drawing.Point(0, 19);
            this._listView.Name = "_listView";
            this._listView.Size = new System.Drawing.Size(400, 176);
            this._listView.TabIndex = 0;
            this._listView.View = System.Windows.Forms.View.Details;
            // columnHeader1
            this.columnHeader1.Text = "Product Name";
            this.columnHeader1.Width = 184;
            // columnHeader2
            this.columnHeader2.Text = "Request Status";
            this.columnHeader2.Width = 204;
            // label1
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(-2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "License keys request results:";
            // RequestResultPage
            this.Controls.Add(this._listView);
            this.Controls.Add(this.label1);
            this.Name = "RequestResultPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Takes two parallel arrays: products[i] fills the Product Name column and keys[i] the
        /// Request Status column of row i. All three checks run before the list is cleared, so bad
        /// input leaves the old rows in place. For example, {"A","B"} with {"Done","Failed"} gives
        /// two rows, while two names with one key throws ArgumentException naming keys. Empty
        /// arrays just clear the table.
        /// </summary>
        public void SetContent(string[] products, string[] keys)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            if (products.Length != keys.Length)
            {
                throw new ArgumentException("Length of the keys array should be equal to the length of the products array.", "keys");
            }
            this._listView.Items.Clear();
            for (int i = 0; i < products.Length; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = products[i];
                item.SubItems.Add(keys[i]);
                this._listView.Items.Add(item);
            }
        }
    }
}
