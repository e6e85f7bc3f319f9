/*
 * Collects an email and password, then asks a web service for license keys for each selected
 * product. The per-product results go into the shared context before the wizard moves to license
 * choice. The password is sent as a lowercase hex MD5 digest of its UTF-16 bytes. Any exception
 * shows a message and sends the wizard back to the action choice.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace Dalrivex.LicenseKeyRegisterWizard
{
	public class EnterEmailAndPasswordNode : WizardNode
	{
		private EnterEmailAndPasswordPage _page = new EnterEmailAndPasswordPage();

		public EnterEmailAndPasswordNode() : base(NodeId.EnterEmailAndPassword)
		{
		}

		public override void Activate()
		{
			base.Activate();
			// Cleared on every activation, so coming back to this page needs the password typed
			// again.
			_page.Password = string.Empty;
			Context.Wizard.ShowPage(_page);
			return;
		}

		public override void GoToNext()
		{
			
			try
			{
				// On a validation failure the wizard stays on this page; IsEmailValid shows its
				// own message.
				if (!IsEmailValid(_page.Email) || !IsPasswordValid(_page.Password)) return;
				RequestLicenseKeys(_page.Email, _page.Password, _page.RequestTrial);
				// Results now exist, so index 0 starts license choice at the first product, and
				// SelectedLicenses gets one slot per product result.
				Context.RequestResultIndex = 0;
				Context.SelectedLicenses = new int[Context.RequestResults.Length];
				Context.Wizard.Nodes[NodeId.ChooseLicense].Activate();
			}
			catch (PopupException x)
			{
				Context.ShowErrorMessage(x.Message, _page);
				Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
			}
			catch (Exception x)
			{
				Context.ShowErrorMessage(String.Format("Unexpected error occurred. ({0})", x.Message), _page);
				Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
			}	
		}

		public override void GoToPrevious()
		{
			Context.Wizard.Nodes[NodeId.ChooseProductsForWebRequest].Activate();
			return;
		}

		private bool IsEmailValid(string email)
		{
			string regExPattern = @"^[\s]*([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))[\s]*$";
			Regex validator = new Regex(regExPattern);
			if (!validator.IsMatch(email))
			{
				Context.ShowErrorMessage("Invalid email format.", _page);
				return false;
			}
			return true;
		}

		private bool IsPasswordValid(string password)
		{
			return true;
		}

		private string GetMD5Hash(string value)
		{
			MD5 md5 = MD5.Create();
			md5.Initialize();
			// Encoding.Unicode gives UTF-16LE bytes, so the digest depends on that encoding; the
			// 16 digest bytes become 32 hex characters.
			byte[] data = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(value));
			System.Text.StringBuilder sb = new System.Text.StringBuilder(data.Length * 2);
			foreach (byte b in data)
				sb.AppendFormat(b.ToString("x2"));
			return sb.ToString();
		}

		private void RequestLicenseKeys(string email, string password, bool requestTrial)
		{
			// Cleared first, so a request that throws leaves no results from an earlier run in the
			// context.
			ClearRequestResults();
			LicenseKeyRequestResult[] results = new LicenseKeyRequestResult[Context.SelectedProducts.Length];

			com.dalrivex.www.LicenseRequest request = new com.dalrivex.www.LicenseRequest();
			for (int i = 0; i < Context.SelectedProducts.Length; i++)
			{
				results[i] = new LicenseKeyRequestResult();

				for (int j = 0; j < Context.SelectedProducts[i].ComponentIds.Length; j++)
				{
					// One web call per component; each answer is merged into the product's single
					// result through Union.
					com.dalrivex.www.LicenseKeyRequestResult result = request.RequestLicense(email,
																							GetMD5Hash(password),
																							Context.SelectedProducts[i].Id,
																							Context.SelectedProducts[i].
																								ComponentIds[j],
																							Context.SelectedProducts[i].Version,
																							requestTrial);
					results[i].Union(result);
					// For a trial only the first component is requested for each product.
					if (requestTrial)
						break;
				}
			}

			Context.RequestResults = results;
		}

		private void ClearRequestResults()
		{
			Context.RequestResultIndex = -1;
			Context.RequestResults = null;
		}
	}
}
