/*
 * Runs the unregister step as a node that does its work the moment it is activated and then hands
 * control back to the action chooser, so it never stays current for the navigation buttons.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    /// <summary>
    /// Its message is shown to the user as it stands, while any other exception gets an "Unexpected
    /// error." prefix.
    /// </summary>
    class PopupException : Exception
    {
        public PopupException(string message)
            : base(message)
        { }
    }

    public class UnregisterKeysNode : WizardNode
    {
        public UnregisterKeysNode()
            :base(NodeId.UnregisterKeys)
        {}

        public override void Activate()
        {
            base.Activate();
            try
            {
                // Products are processed in order and the loop stops at the first exception, so
                // later products are not unregistered and the summary is skipped. A null
                // SelectedProducts lands in the general catch.
                foreach (ProductInfo pi in Context.SelectedProducts)
                {
                    pi.UnregisterLicenseKey();
                    pi.ReadLicenseKey();
                }

                StringBuilder sb = new StringBuilder("License keys for following products have been unregistered:\n");
                foreach (ProductInfo product in Context.SelectedProducts)
                {
                    sb.AppendFormat("     {0}\n", product.Name);
                }
                Context.ShowInformationMessage(sb.ToString(), null);
            }
            catch (PopupException pe)
            {
                Context.ShowErrorMessage(pe.Message, null);
            }
            catch (Exception ex)
            {
                Context.ShowErrorMessage(string.Format("Unexpected error. {0}", ex.Message), null);
            }
            finally
            {
                // Runs on success and failure alike, making ChooseAction the current node.
                Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
            }

        }

        public override void GoToNext()
        {
            throw new ApplicationException("Internal state error. This method shouldn't be invoked.");
        }
        
        public override void GoToPrevious()
        {
            throw new ApplicationException("Internal state error. This method shouldn't be invoked.");
        }
        
        public override void Cancel()
        {
            throw new ApplicationException("Internal state error. This method shouldn't be invoked.");
        }
    }
}
