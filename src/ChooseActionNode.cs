/*
 * Entry step of the wizard: Activate shows the action-choice page with Previous and Cancel
 * disabled, and GoToNext resets the product selection and activates the node that matches the
 * chosen action.
 */
using System;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ChooseActionNode : WizardNode
    {
        private ChooseActionPage _page = new ChooseActionPage();

        public ChooseActionNode()
            : base(NodeId.ChooseAction)
        {
        }

        public override void Activate()
        {
            base.Activate();

            Context.Wizard.PreviousButtonEnabled = false;
            Context.Wizard.CancelButtonEnabled = false;

            Context.Wizard.ShowPage(_page);
        }

        public override void GoToNext()
        {
            // Resetting SelectedProducts to every product in Context.Products means each branch
            // starts from the full list, not from a selection left over from an earlier pass.
            Context.SelectedProducts = Context.Products.ToArray();

            // Indexes 0 to 4 map in order to web request, manual input info, view registered keys,
            // unregister and save to LIC files; any other index throws.
            switch (_page.SelectedActionIndex)
            {
                case 0:
                    Context.Wizard.Nodes[NodeId.ChooseProductsForWebRequest].Activate();
                    break;
                case 1:
                    Context.Wizard.Nodes[NodeId.ManualKeysInputInfo].Activate();
                    break;
                case 2:
                    Context.Wizard.Nodes[NodeId.ViewRegisteredKeys].Activate();
                    break;
                case 3:
                    Context.Wizard.Nodes[NodeId.ChooseProductsForUnregister].Activate();
                    break;
                case 4:
                    Context.Wizard.Nodes[NodeId.ChooseProductsForSaveToLicFiles].Activate();
                    break;
                default:
                    throw new ApplicationException("Internal application state error. SelectedActionIndex is out of range.");
            }
        }
    }
}
