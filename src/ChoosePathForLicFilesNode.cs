/*
 * Wizard step that asks for a folder for license files; on Next it copies the chosen path into the
 * shared context and activates the save step, while Back returns to product choice.
 */
using System.IO;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class ChoosePathForLicFilesNode : WizardNode
	{
		private ChoosePathForLicFilesPage _page;

		public ChoosePathForLicFilesNode() : base(NodeId.ChoosePathForLicFiles)
		{
			_page = new ChoosePathForLicFilesPage();
		}

		public override void Activate()
		{
			base.Activate();

			Context.Wizard.ShowPage(_page);
			// Set after ShowPage on every activation, so returning here resets the field to the
			// process's current directory and drops an earlier choice.
			_page.PathForLicFiles = Directory.GetCurrentDirectory();

			return;
		}

		public override void GoToNext()
		{
			Context.PathForLicFiles = _page.PathForLicFiles;
			Context.Wizard.Nodes[NodeId.SaveToLicFiles].Activate();

			return;
		}

		public override void GoToPrevious()
		{
			Context.Wizard.Nodes[NodeId.ChooseProductsForSaveToLicFiles].Activate();

			return;
		}
	}
}
