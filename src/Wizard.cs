/*
 * Drives the wizard as a dialog that shows one page at a time and hands every button click to
 * whichever node is current. Each node is created once and looked up by its NodeId. A node moves
 * the flow by activating another node, whose Activate makes itself current, resets the buttons and
 * may call ShowPage to swap the visible page. Nodes reach this form and their shared state through
 * Context.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class Wizard : Form
    {
        private Panel _pagePanel;
        private Button _previousButton;
        private Button _nextButton;
        private Button _cancelButton;

        private WizardNode _currentNode;
        private WizardPage _currentPage;
        private Dictionary<NodeId, WizardNode> _nodes = new Dictionary<NodeId, WizardNode>();

        public Wizard()
        {
            InitializeComponent();

            // Nodes are built once here, so a node that holds a page field reuses it on every
            // visit. A repeated Id makes Dictionary.Add throw ArgumentException.
            WizardNode[] nodes = new WizardNode[] {
                new ChooseActionNode(),
                new ChooseProductsForManualInputNode(),
                new ManualKeysInputInfoNode(),
                new ManualKeysInputNode(),
                new ManualKeysInputConfirmNode(),
                new ChooseProductsForUnregister(),
                new ViewRegisteredKeysNode(),
                new UnregisterKeysNode(),
                new ChooseProductsForWebRequestNode(),
                new EnterEmailAndPasswordNode(),
                new ChooseLicenseNode(),
                new RequestResultsNode(),
                new SaveToLicFilesNode(),
                new ChooseProductsForSaveToLicFiles(),
                new ChoosePathForLicFilesNode() };
            foreach (WizardNode node in nodes)
            {
                _nodes.Add(node.Id, node);
            }
        }

        private void InitializeComponent()
        {
            this._pagePanel = new System.Windows.Forms.Panel();
            this._previousButton = new System.Windows.Forms.Button();
            this._nextButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // _pagePanel
            this._pagePanel.Location = new System.Drawing.Point(12, 12);
            this._pagePanel.Name = "_pagePanel";
            this._pagePanel.Size = new System.Drawing.Size(404, 200);
            this._pagePanel.TabIndex = 0;
            // _previousButton
            this._previousButton.Location = new System.Drawing.Point(168, 224);
            this._previousButton.Name = "_previousButton";
            this._previousButton.Size = new System.Drawing.Size(75, 23);
            this._previousButton.TabIndex = 1;
            this._previousButton.Text = "Previous";
            this._previousButton.Click += new System.EventHandler(this._previousButton_Click);
            // _nextButton
            this._nextButton.Location = new System.Drawing.Point(249, 224);
            this._nextButton.Name = "_nextButton";
            this._nextButton.Size = new System.Drawing.Size(75, 23);
            this._nextButton.TabIndex = 2;
            this._nextButton.Text = "Next";
            this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
            // _cancelButton
            this._cancelButton.Location = new System.Drawing.Point(341, 224);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 3;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // Wizard
            this.ClientSize = new System.Drawing.Size(428, 259);
            this.Controls.Add(this._pagePanel);
            this.Controls.Add(this._previousButton);
            this.Controls.Add(this._nextButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Wizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dalrivex Licensing Tool";
            this.ResumeLayout(false);
        }

        private void _previousButton_Click(object sender, EventArgs e)
        {
            _currentNode.GoToPrevious();
        }

        private void _nextButton_Click(object sender, EventArgs e)
        {
            _currentNode.GoToNext();
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            _currentNode.Cancel();
        }

        /// <summary>
        /// The old page gets Deactivate before it leaves the panel, and the new one gets Activate
        /// only after it is added. Passing the current page again removes and re-adds it, running
        /// both hooks.
        /// </summary>
        public void ShowPage(WizardPage page)
        {
            if (_currentPage != null)
            {
                _currentPage.Deactivate();
                _pagePanel.Controls.Remove(_currentPage);
            }
            _currentPage = page;
            _pagePanel.Controls.Add(page);
            page.Activate();
        }

        public WizardNode CurrentNode
        {
            get { return _currentNode; }
            set { _currentNode = value; }
        }

        public Dictionary<NodeId, WizardNode> Nodes
        {
            get { return _nodes; }
        }

        public bool NextButtonEnabled
        {
            get { return _nextButton.Enabled; }
            set { _nextButton.Enabled = value; }
        }

        public bool PreviousButtonEnabled
        {
            get { return _previousButton.Enabled; }
            set { _previousButton.Enabled = value; }
        }

        public bool CancelButtonEnabled
        {
            get { return _cancelButton.Enabled; }
            set { _cancelButton.Enabled = value; }
        }

        public string NextButtonText
        {
            get { return _nextButton.Text; }
            set { _nextButton.Text = value; }
        }
    }

    public class WizardNode
    {
        private NodeId _id;

        protected WizardNode(NodeId id)
        {
            _id = id;
        }

        /// <summary>
        /// Subclasses call this first and then change what differs, as ViewRegisteredKeysNode sets
        /// the Next text to Finish afterwards.
        /// </summary>
        public virtual void Activate()
        {
            Context.Wizard.CurrentNode = this;
            Context.Wizard.NextButtonEnabled = true;
            Context.Wizard.PreviousButtonEnabled = true;
            Context.Wizard.CancelButtonEnabled = true;
            Context.Wizard.NextButtonText = "Next";
        }

        public virtual void GoToNext()
        {
        	
        }
        
        public virtual void GoToPrevious()
        {
        	
        }

        /// <summary>
        /// Default Cancel abandons the flow for the action chooser; the default GoToNext and
        /// GoToPrevious do nothing.
        /// </summary>
        public virtual void Cancel()
        {
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
        }

        public NodeId Id
        {
            get { return _id; }
        }
    }

    public class ManualKeysInputNode : WizardNode
    {
        private ManualKeysInputPage _page = new ManualKeysInputPage();

        public ManualKeysInputNode()
            : base(NodeId.ManualKeysInput)
        { }

        /// <summary>
        /// Works as a loop over Context.SelectedProducts driven by ProductIndex. With two products,
        /// index 0 shows the first; Next stores its key and moves to 1. The next Next moves to 2,
        /// which equals the length and forwards to the confirmation node instead of showing a page.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            if (Context.ProductIndex == Context.SelectedProducts.Length)
            {
                Context.Wizard.Nodes[NodeId.ManualKeysInputConfirmation].Activate();
                return;
            }
            ProductInfo current = Context.SelectedProducts[Context.ProductIndex];
            _page.TextLabel = current.Name;
            _page.LicenseKey = current.LicenseKey;
            Context.Wizard.ShowPage(_page);
            _page.LicenseTextBox.Focus();
        }

        public override void GoToNext()
        {
            // The trimmed copy serves only the empty check; the product receives the box's text as
            // entered.
            string key = _page.LicenseKey.Trim();
            if (key.Length < 1)
            {
                Context.ShowErrorMessage("License key cannot be empty.", _page);
                return;
            }
           
            Context.SelectedProducts[Context.ProductIndex].LicenseKey = _page.LicenseKey;
            Context.ProductIndex++;
            Context.Wizard.Nodes[NodeId.ManualKeysInput].Activate();
        }

        /// <summary>
        /// At index 0, going back leaves the loop for the product chooser; otherwise it steps the
        /// cursor back and reactivates this node to show the earlier product.
        /// </summary>
        public override void GoToPrevious()
        {
            if (Context.ProductIndex == 0)
            {
                Context.Wizard.Nodes[NodeId.ChooseProductsForManualInput].Activate();
                return;
            }
            Context.ProductIndex--;
            Context.Wizard.Nodes[NodeId.ManualKeysInput].Activate();
        }
    }

    public class ViewRegisteredKeysNode : WizardNode
    {
        private ViewRegisteredKeysPage _page = new ViewRegisteredKeysPage();

        public ViewRegisteredKeysNode()
            :base(NodeId.ViewRegisteredKeys)
        {}

        /// <summary>
        /// Calls ReadLicenseKey on every product, not only selected ones, before filling the page.
        /// If the page ends up with no rows, a message is shown and control returns to ChooseAction
        /// without the page appearing.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            foreach (ProductInfo pi in Context.Products)
            {
                pi.ReadLicenseKey();
            }
            _page.SetContent(Context.Products);
            if (_page.ProductCount > 0)
            {
                Context.Wizard.ShowPage(_page);
                Context.Wizard.NextButtonText = "Finish";
            }
            else
            {
                Context.ShowInformationMessage("There is no registered license keys.", _page);
                Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
            }
        }

        public override void GoToNext()
        {
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
        }
        
        public override void GoToPrevious()
        {
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
        }
        
        public override void Cancel()
        {
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
        }
    }

    /// <summary>
    /// Base for pages hosted in the wizard panel; ShowPage calls its Activate and Deactivate hooks,
    /// which do nothing unless overridden.
    /// </summary>
    public class WizardPage : UserControl
    {
        protected WizardPage()
        {            
        }

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }        

        private void InitializeComponent()
        {
            this.Name = "WizardPage";
        }
    }
}
