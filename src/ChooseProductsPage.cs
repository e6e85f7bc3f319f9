/*
 * Shows products as a checkable list and returns the ones the user leaves checked. Each row keeps
 * its ProductInfo in Tag, so Fill or FilteredFill must run before SelectedProducts can return
 * anything, and the getter returns those Tag objects themselves. Both fill methods clear the list
 * first and check every row they add. Check changes in the inner list view are passed on through
 * the page's own ItemCheck event, with the page as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ChooseProductsPage : WizardPage
    {
        private ListView _productsListView;
        private ColumnHeader _productColumnHeader;
        private Label _captionLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ChooseProductsPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            MyInitialize();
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
            this._productsListView = new System.Windows.Forms.ListView();
            this._productColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._captionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // _productsListView
            this._productsListView.CheckBoxes = true;
            this._productsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._productColumnHeader});
            this._productsListView.FullRowSelect = true;
            this._productsListView.GridLines = true;
            this._productsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._productsListView.Location = new System.Drawing.Point(0, 24);
            this._productsListView.MultiSelect = false;
            this._productsListView.Name = "_productsListView";
            this._productsListView.Size = new System.Drawing.Size(404, 168);
            this._productsListView.TabIndex = 0;
            this._productsListView.View = System.Windows.Forms.View.Details;
            // _productColumnHeader
            this._productColumnHeader.Text = "Product Name";
            this._productColumnHeader.Width = 394;
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(-2, 0);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(378, 23);
            this._captionLabel.TabIndex = 4;
            this._captionLabel.Text = "Check products which you want to process:";
            // ChooseProductsPage
            this.Controls.Add(this._captionLabel);
            this.Controls.Add(this._productsListView);
            this.Name = "ChooseProductsPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);

        }
        #endregion

        public event ItemCheckEventHandler ItemCheck;

        private void MyInitialize()
        {
            _productsListView.ItemCheck += new ItemCheckEventHandler(ItemCheckHandler);
        }

        /// <summary>
        /// Returns true for each product FilteredFill should list; it is called once per product,
        /// in list order.
        /// </summary>
        public delegate bool FilterPredicate(ProductInfo pi);


        /// <summary>
        /// Replaces the rows with one per product in enumeration order, all checked. A null list
        /// throws ArgumentNullException before the old rows are cleared, so they stay on screen.
        /// </summary>
        public void Fill(ProductList products)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            _productsListView.Items.Clear();
            ListViewItem item;
            foreach (ProductInfo pi in products)
            {
                item = new ListViewItem(pi.Name);
                item.Checked = true;
                item.SubItems.Add(pi.LicenseKey);
                item.Tag = pi;
                _productsListView.Items.Add(item);
            }            
        }

        /// <summary>
        /// Same as Fill, but adds only products for which fp returns true, so if none pass the list
        /// ends up empty. Both products and fp must be non-null.
        /// </summary>
        public void FilteredFill(ProductList products, FilterPredicate fp)
        {
            _productsListView.Items.Clear();
            ListViewItem item;
            foreach (ProductInfo pi in products)
            {
                if (fp(pi))
                {
                    item = new ListViewItem(pi.Name);
                    item.Checked = true;
                    item.SubItems.Add(pi.LicenseKey);
                    item.Tag = pi;
                    _productsListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Re-raises the list view's event from the page with the same args, so subscribers read
        /// the coming state from e.NewValue before the item's Checked changes.
        /// </summary>
        private void ItemCheckHandler(object sender, ItemCheckEventArgs e)
        {
            if (ItemCheck != null)
            {
                ItemCheck(this, e);
            }
        }

        /// <summary>
        /// Getter: one entry per checked row, in CheckedItems order; zero checked rows give an
        /// empty array, not null.
        /// </summary>
        public ProductInfo[] SelectedProducts
        {
            get
            {
                ProductInfo[] products = new ProductInfo[_productsListView.CheckedItems.Count];
                for (int i = 0; i < products.Length; i++)
                {
                    products[i] = (ProductInfo)_productsListView.CheckedItems[i].Tag;
                }
                return products;
            }
            // Setter: unchecks each row, then rechecks it if its product Equals any element of
            // value, so products not in the list are ignored. value must be non-null whenever the
            // list has rows.
            set
            {
                for (int i = 0; i < _productsListView.Items.Count; i++)
                {
                    _productsListView.Items[i].Checked = false;
                    for (int j = 0; j < value.Length; j++)
                    {
                        if (((ProductInfo)_productsListView.Items[i].Tag).Equals(value[j]))
                        {
                            _productsListView.Items[i].Checked = true;
                        }
                    }                    
                }
            }
        }

        public int SelectedProductCount
        {
            get
            {
                return _productsListView.CheckedItems.Count;
            }
        }

        public int ProductCount
        {
            get
            {
                return _productsListView.Items.Count;
            }
        }

        public string CaptionText
        {
            get
            {
                return _captionLabel.Text;
            }
            set
            {
                _captionLabel.Text = value;
            }
        }
    }


}
