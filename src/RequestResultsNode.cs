using System;
using Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class RequestResultsNode : WizardNode
    {
        private RequestResultPage _page = new RequestResultPage();

        public RequestResultsNode()
            : base(NodeId.RequestResults)
        { }

        public override void Activate()
        {
            base.Activate();
            string[] products = new string[Context.SelectedProducts.Length];
            string[] statuses = new string[products.Length];
            for (int i = 0; i < products.Length; i++)
            {
                products[i] = Context.SelectedProducts[i].Name;
                LicenseKey license = GetChosenLicense(i);
                statuses[i] = (license == null) ? Context.RequestResults[i].MessageText : license.Key;
            }
            _page.SetContent(products, statuses);
            Context.Wizard.ShowPage(_page);
            Context.Wizard.NextButtonText = "Finish";
        }

        public override void GoToNext()
        {
            try
            {
                for (int i = 0; i < Context.SelectedProducts.Length; i++)
                {
                    LicenseKey license = GetChosenLicense(i);
                    if (license != null)
                    {
                        ProductInfo product = Context.SelectedProducts[i];
                        product.LicenseKey = license.Key;
                        product.WriteLicenseKey();
                        product.ReadLicenseKey();
                    }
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
            Context.RequestResultIndex = Context.RequestResults.Length;
            Context.Wizard.Nodes[NodeId.ChooseLicense].GoToPrevious();
        }

        // The license chosen for the product at index, or null when its answer holds none.
        private static LicenseKey GetChosenLicense(int index)
        {
            LicenseKey[] licenses = Context.RequestResults[index].Licenses;
            return (licenses.Length == 0) ? null : licenses[Context.SelectedLicenses[index]];
        }
    }
}
