namespace Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
	public delegate void RequestLicenseCompletedEventHandler(object sender, RequestLicenseCompletedEventArgs e);
}
