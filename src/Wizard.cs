using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class WizardNode
    {
        private NodeId _id;

        protected WizardNode(NodeId id)
        {
            _id = id;
        }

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
