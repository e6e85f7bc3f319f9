/*
 * Step with no state of its own: it shows its page, Next goes to choosing products for manual key
 * input and Back returns to the action choice.
 */
using System.Web;
using System.Web.Services;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	// Information how to apply license keys page.
	public class ManualKeysInputInfoNode : WizardNode
	{
		private ManualKeysInputInfo _page = new ManualKeysInputInfo();

		public ManualKeysInputInfoNode() : base(NodeId.ManualKeysInputInfo)
		{
		}

		public override void Activate()
		{
			base.Activate();
			Context.Wizard.ShowPage(_page);
			return;
		}

		public override void GoToNext()
		{
			Context.Wizard.Nodes[NodeId.ChooseProductsForManualInput].Activate();
			return;
		}

		public override void GoToPrevious()
		{
			Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
			return;
		}
	}
}
