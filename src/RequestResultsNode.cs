/*
 * Summarizes the request outcome for each selected product and finishes registration. The index i
 * addresses Context.SelectedProducts, Context.RequestResults and Context.SelectedLicenses in
 * parallel. Each row shows the chosen key or, when the answer holds no license, the service
 * message.
 */
using System.Collections.Generic;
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
            List<ProductInfo> licensedProducts = new List<ProductInfo>();
            for (int i = 0; i < Context.SelectedProducts.Length; i++)
            {
                LicenseKey license = GetChosenLicense(i);
                if (license != null)
                {
                    // Copies the chosen key into the product in memory; nothing is written to the
                    // registry in this loop.
                    Context.SelectedProducts[i].LicenseKey = license.Key;
                    licensedProducts.Add(Context.SelectedProducts[i]);
                }
            }

            // Registers the chosen keys and finishes as the manual input's confirmation does.
            Context.SelectedProducts = licensedProducts.ToArray();
            // Runs only after SelectedProducts is narrowed, so products whose answer held no
            // license are left out.
            Context.Wizard.Nodes[NodeId.ManualKeysInputConfirmation].GoToNext();
        }

        public override void GoToPrevious()
        {
            // Setting the index past the last result makes ChooseLicense's GoToPrevious land on
            // the last result needing a choice. When no result needs one, it lands on the e-mail
            // page.
            Context.RequestResultIndex = Context.RequestResults.Length;
            Context.Wizard.Nodes[NodeId.ChooseLicense].GoToPrevious();
        }

        // The license chosen for the product at index, or null when its answer holds none.
        private static LicenseKey GetChosenLicense(int index)
        {
            LicenseKey[] licenses = Context.RequestResults[index].Licenses;
            // With 3 licenses and a stored choice of 2, the third license is returned.
            return (licenses.Length == 0) ? null : licenses[Context.SelectedLicenses[index]];
        }
    }
}
