/*
 * Product-selection step shared by several wizard nodes. The base node shows a checklist page and
 * restores any earlier selection from the shared context. On Next it stores the checked products
 * and refuses an empty choice. It also watches check changes to switch the Next button on or off.
 * The web-request subclass fills the list from the context's products and goes on to email entry
 * once a selection was stored.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    // A base class of several wizard nodes.
    public class ChooseProductsNode : WizardNode
    {
        protected ChooseProductsPage _page;

        protected ChooseProductsNode(NodeId id) : base(id)
        {
            _page = new ChooseProductsPage();
            _page.ItemCheck += ItemCheckHandler;
        }

        public override void Activate()
        {
            base.Activate();

            Context.Wizard.ShowPage(_page);
            if (Context.SelectedProducts != null)
            {
                _page.SelectedProducts = Context.SelectedProducts;
            }            
            return;
        }

        public override void GoToNext()
        {
            // With nothing selected the error is shown and the context selection is left
            // unchanged.
            if (_page.SelectedProductCount < 1)
            {
                Context.ShowErrorMessage("Please select at least one product to continue.", _page);
                return;
            }

            // The base Next only stores the selection; subclasses choose the next node after
            // calling it.
            Context.SelectedProducts = _page.SelectedProducts;

            return;
        }

        public override void GoToPrevious()
        {
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
            return;
        }

        private void ItemCheckHandler(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the check state changes, so a count of 1 while an item
            // goes from Checked to Unchecked means no product would remain selected.
            if ((_page.SelectedProductCount == 1)
                && (e.CurrentValue == CheckState.Checked)
                && (e.NewValue == CheckState.Unchecked))
            {
                Context.Wizard.NextButtonEnabled = false;
            }
            else
            {
                Context.Wizard.NextButtonEnabled = true;
            }
            return;
        }
    }

    public class ChooseProductsForWebRequestNode : ChooseProductsNode
    {
        public ChooseProductsForWebRequestNode()
            : base(NodeId.ChooseProductsForWebRequest)
        {
            // Filled in the constructor, so the list reflects Context.Products when the node is
            // created, not when it is activated.
            _page.Fill(Context.Products);
            _page.CaptionText = "Check products to get license keys for:";
        }

        public override void GoToNext()
        {
            base.GoToNext();
            // The base method returns without a result, so the count is tested again; with zero
            // products the error was already shown and the wizard stays on this page.
            if (_page.SelectedProductCount > 0)
            {
                Context.Wizard.Nodes[NodeId.EnterEmailAndPassword].Activate();
            }
            return;
        }
    }
}
