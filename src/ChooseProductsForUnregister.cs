/*
 * Selection step for unregistering keys: each activation refills the page with registered
 * products. If none remain, it informs the user and jumps back to ChooseAction without showing
 * this page; otherwise Next leads to UnregisterKeys once at least one product is checked.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class ChooseProductsForUnregister : ChooseProductsNode
	{
		public ChooseProductsForUnregister() : base(NodeId.ChooseProductsForUnregister)
		{
			_page.CaptionText = "Check products which you want to unregister:";
		}

		public override void Activate()
		{
			// Filling happens in Activate rather than the constructor so that products
			// unregistered on an earlier pass drop out of the list.
			_page.FilteredFill(Context.Products, new ChooseProductsPage.FilterPredicate(this.FilterRegisteredProducts));

			if (_page.ProductCount > 0)
			{
				base.Activate();
			}
			else
			{
				Context.ShowInformationMessage("There are no registered license keys.", _page);
				Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
			}
		}

		public override void GoToNext()
		{
			base.GoToNext();

			// When nothing is checked, no node is activated here.
			if (_page.SelectedProductCount > 0)
			{
				Context.Wizard.Nodes[NodeId.UnregisterKeys].Activate();
			}
		}

		/// <summary>
		/// Keeps registered products, since only those can be unregistered.
		/// </summary>
		private bool FilterRegisteredProducts(ProductInfo pi)
		{
			return pi.IsRegistered;
		}
	}
}
