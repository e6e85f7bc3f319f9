/*
 * Last step of manual key entry. It lists the selected products, relabels Next as Finish, and on
 * Finish writes each product's key and then reads it back. Whatever the outcome, the wizard then
 * closes in installer mode or returns to the action choice.
 */
using System;
using System.Web;
using System.Web.Services;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ManualKeysInputConfirmNode : WizardNode
    {
        private ManualKeysInputConfirmPage _page = new ManualKeysInputConfirmPage();

        public ManualKeysInputConfirmNode() : base(NodeId.ManualKeysInputConfirmation)
        {
        }

        public override void Activate()
        {
            base.Activate();
            _page.SetContent(Context.SelectedProducts);
            Context.Wizard.ShowPage(_page);
            Context.Wizard.NextButtonText = "Finish";
            return;
        }

        public override void GoToNext()
        {
            try
            {
                // An exception ends the loop, so products after the failing one are not written,
                // while keys written before it stay written.
                foreach (ProductInfo product in Context.SelectedProducts)
                {
                    product.WriteLicenseKey();
                    product.ReadLicenseKey();
                }
            }
            catch (PopupException x)
            {
                Context.ShowErrorMessage(x.Message, _page);
            }
            catch (Exception x)
            {
                Context.ShowErrorMessage(String.Format("Unexpected error occurred. {0}", x.Message), _page);
            }
            finally
            {
                // Placed in finally so the wizard leaves this page even after an error message was
                // shown.
                if (Context.RunInInstallerMode)
                {
                    Context.Wizard.Close();
                }
                else
                {
                    Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
                }
            }
        }

        public override void GoToPrevious()
        {
            // Points ProductIndex at the last product before reopening the input step, e.g. 2 when
            // three products are selected.
            Context.ProductIndex = Context.SelectedProducts.Length - 1;
            Context.Wizard.Nodes[NodeId.ManualKeysInput].Activate();
            return;
        }
    }
}
