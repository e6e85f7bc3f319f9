/*
 * Selection step for saving keys to LIC files: each activation refills the page with registered
 * products only. With none, it shows a message and returns to ChooseAction; otherwise it shows the
 * page and, on Next with anything checked, moves to path selection.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class ChooseProductsForSaveToLicFiles : ChooseProductsNode
	{
		public ChooseProductsForSaveToLicFiles() : base(NodeId.ChooseProductsForSaveToLicFiles)
		{
			_page.CaptionText = "Check license keys which you want to save to LIC files:";
		}

		public override void Activate()
		{
			// The page is refilled on every activation, so registration changes since the last
			// visit show up.
			_page.FilteredFill(Context.Products, new ChooseProductsPage.FilterPredicate(this.FilterProducts));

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

			if (_page.SelectedProductCount > 0)
			{
				Context.Wizard.Nodes[NodeId.ChoosePathForLicFiles].Activate();
			}
		}

		/// <summary>
		/// A product passes the filter only when IsRegistered is true.
		/// </summary>
		private bool FilterProducts(ProductInfo pi)
		{
			return pi.IsRegistered;
		}
	}
}
