/*
 * Identifiers of the wizard steps, used as keys into Context.Wizard.Nodes when one node activates
 * another.
 */
namespace Dalrivex.LicenseKeyRegisterWizard
{
	public enum NodeId
	{
		ChooseAction,
		ChooseProductsForManualInput,
		ManualKeysInputInfo,
		ManualKeysInput,
		ManualKeysInputConfirmation,
		ChooseProductsForUnregister,
		ViewRegisteredKeys,
		UnregisterKeys,
		ChooseProductsForWebRequest,
		EnterEmailAndPassword,
		ChooseLicense,
		RequestResults,
		SaveToLicFiles,
		ChooseProductsForSaveToLicFiles,
		ChoosePathForLicFiles
	}
}
