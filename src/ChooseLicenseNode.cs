/*
 * Steps through the request results one product at a time, sharing its position through
 * Context.RequestResultIndex, which indexes Context.RequestResults, Context.SelectedProducts and
 * Context.SelectedLicenses in parallel. Results with zero or one license are skipped in both
 * directions. Passing the last result hands over to the results node, and stepping before the
 * first returns to the e-mail and password node.
 */
namespace Dalrivex.LicenseKeyRegisterWizard
{
    // Walks the request results; a product whose answer holds several licenses asks which to register.
    public class ChooseLicenseNode : WizardNode
    {
        private ChooseLicensePage _page = new ChooseLicensePage();

        public ChooseLicenseNode()
            : base(NodeId.ChooseLicense)
        { }

        public override void Activate()
        {
            base.Activate();
            // Skips forward past results that need no choice. With license counts 1, 3 and 2 and
            // index 0, it stops at 1.
            while ((Context.RequestResultIndex < Context.RequestResults.Length) && !NeedsChoice(Context.RequestResultIndex))
            {
                Context.RequestResultIndex++;
            }
            if (Context.RequestResultIndex == Context.RequestResults.Length)
            {
                Context.Wizard.Nodes[NodeId.RequestResults].Activate();
                return;
            }
            _page.SetContent(Context.SelectedProducts[Context.RequestResultIndex].Name,
                             Context.RequestResults[Context.RequestResultIndex].Licenses);
            // Restores the choice stored earlier for this result, so coming back shows it still
            // selected.
            _page.SelectedLicenseIndex = Context.SelectedLicenses[Context.RequestResultIndex];
            Context.Wizard.ShowPage(_page);
        }

        public override void GoToNext()
        {
            if (_page.SelectedLicenseIndex < 0)
            {
                Context.ShowErrorMessage("Please select a license to continue.", _page);
                return;
            }
            Context.SelectedLicenses[Context.RequestResultIndex] = _page.SelectedLicenseIndex;
            Context.RequestResultIndex++;
            // Reactivating this node lets Activate skip on to the next result needing a choice, or
            // on to the results node.
            Context.Wizard.Nodes[NodeId.ChooseLicense].Activate();
        }

        public override void GoToPrevious()
        {
            do
            {
                // Decrements before testing, so the current result is never shown again. With
                // counts 3, 1, 2 and index 2, it lands on 0.
                Context.RequestResultIndex--;
            }
            while ((Context.RequestResultIndex >= 0) && !NeedsChoice(Context.RequestResultIndex));

            if (Context.RequestResultIndex < 0)
            {
                Context.Wizard.Nodes[NodeId.EnterEmailAndPassword].Activate();
                return;
            }
            Context.Wizard.Nodes[NodeId.ChooseLicense].Activate();
        }

        private static bool NeedsChoice(int index)
        {
            return Context.RequestResults[index].Licenses.Length > 1;
        }
    }
}
