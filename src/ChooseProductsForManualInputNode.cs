/*
 * Product-selection step for manual key entry: lists every product, goes back to the manual input
 * info step, and moves on to key input only when at least one product is checked.
 */
namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class ChooseProductsForManualInputNode : ChooseProductsNode
	{
		public ChooseProductsForManualInputNode() : base(NodeId.ChooseProductsForManualInput)
		{
			_page.Fill(Context.Products);
			_page.CaptionText = "Check products to enter license keys for:";
		}

		public override void GoToPrevious()
		{
			Context.Wizard.Nodes[NodeId.ManualKeysInputInfo].Activate();
		}
		
		public override void GoToNext()
		{
			base.GoToNext();

			if (_page.SelectedProductCount > 0)
			{
				// ProductIndex is reset to 0 so the key-input step starts from its first position.
				Context.ProductIndex = 0;
				Context.Wizard.Nodes[NodeId.ManualKeysInput].Activate();
			}
		}
	}
}
