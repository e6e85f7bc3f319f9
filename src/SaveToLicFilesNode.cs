/*
 * Step that saves each selected product's key to a license file as soon as it is activated. It
 * reports which products were saved and then returns to the action choice. Because it leaves on
 * its own from Activate, its Next, Back and Cancel handlers throw.
 */
using System;
using System.IO;
using System.Text;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class SaveToLicFilesNode : WizardNode
	{
		public SaveToLicFilesNode() : base(NodeId.SaveToLicFiles)
		{
		}

		public override void Activate()
		{
			base.Activate();

			// Set by any save that returns true, so the summary appears only if at least one
			// product was saved, and products whose save returned false are left out of it.
			bool somethingSuccessfullySaved = false;
			try
			{
				StringBuilder messageBuilder = new StringBuilder("License keys for following products have been saved into files:\n");

				foreach (ProductInfo productInfo in Context.SelectedProducts)
				{
					if (productInfo.SaveKeyToLicFile())
					{
						messageBuilder.AppendFormat("     {0}\n", productInfo.Name);
						somethingSuccessfullySaved = true;
					}
				}

				if (somethingSuccessfullySaved)
				{
					Context.ShowInformationMessage(messageBuilder.ToString(), null);
				}
			}
			catch (DirectoryNotFoundException x)
			{
				// A missing directory is reported as an information message, not as an error.
				Context.ShowInformationMessage(x.Message, null);
			}
			catch (PopupException x)
			{
				Context.ShowErrorMessage(x.Message, null);
			}
			catch (Exception x)
			{
				Context.ShowErrorMessage(String.Format("Unexpected error. {0}", x.Message), null);
			}
			finally
			{
				// In finally, so the wizard moves on to the action choice even after a failure.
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
