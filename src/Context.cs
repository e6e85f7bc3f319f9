/*
 * Holds the state that wizard nodes share while the user moves between pages, all in static
 * fields, so every node reads and writes one single copy. Initialize builds a fresh product list
 * and clears the per-run selection. ResetState clears only the selection, request results and
 * cursors, leaving the product list, paths and installer flag untouched. The private constructor
 * keeps callers from creating instances.
 */
using System;
using System.Windows.Forms;
using Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class Context
    {
        private static ProductList s_products;

        private static ProductInfo[] s_selectedProducts;
        /// <summary>
        /// Cursor into s_selectedProducts; -1 after ResetState means no product is current.
        /// </summary>
        private static int s_productIndex;

        private static LicenseKeyRequestResult[] s_requestResult;
        /// <summary>
        /// Cursor into s_requestResult, also -1 when reset.
        /// </summary>
        private static int s_requestResultIndex;
        private static int[] s_selectedLicenses;

        /// <summary>
        /// Starts empty, and the PathForLicFiles setter never stores null here.
        /// </summary>
        private static string s_pathForLicFiles = "";

        private static string s_pathForProductsXmlFile = "";
        private static bool s_runInInstallerMode = false;

        private static Wizard s_wizard;

        private Context()
        {
        }

        public static void Initialize()
        {
            s_products = new ProductList();
            ResetState();
        }
        
        public static void ResetState()
        {
            s_selectedProducts = null;
            s_productIndex = -1;

            s_requestResult = null;
            s_selectedLicenses = null;
            s_requestResultIndex = -1;
        }

        /// <summary>
        /// page becomes the dialog owner and may be null, as UnregisterKeysNode passes.
        /// </summary>
        public static void ShowErrorMessage(string text, WizardPage page)
        {
            MessageBox.Show(page, text, "Dalrivex Licensing Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInformationMessage(string text, WizardPage page)
        {
            MessageBox.Show(page, text, "Dalrivex Licensing Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static Wizard Wizard
        {
            get { return s_wizard; }
            set { s_wizard = value; }
        }

        public static ProductList Products
        {
            get { return s_products; }
        }

        public static ProductInfo[] SelectedProducts
        {
            get { return s_selectedProducts; }
            set { s_selectedProducts = value; }
        }

        public static int ProductIndex
        {
            get { return s_productIndex; }
            set { s_productIndex = value; }
        }

        public static LicenseKeyRequestResult[] RequestResults
        {
            get  { return s_requestResult; }
            set { s_requestResult = value; }
        }

        public static int RequestResultIndex
        {
            get { return s_requestResultIndex; }
            set { s_requestResultIndex = value; }
        }

        public static int[] SelectedLicenses
        {
            get { return s_selectedLicenses; }
            set { s_selectedLicenses = value; }
        }

        public static string PathForLicFiles
        {
            get { return s_pathForLicFiles; }
            // Null becomes an empty string and other values are trimmed, so "  out  " is stored as
            // "out".
            set 
            {
                if (value == null)
                {
                    s_pathForLicFiles = "";
                }
                else
                {
                    s_pathForLicFiles = value.Trim();
                }
            }
        }

        public static string PathForProductsXmlFile
        {
            get { return s_pathForProductsXmlFile; }
            // Unlike PathForLicFiles, stored exactly as given, including null.
            set { s_pathForProductsXmlFile = value; }
        }

        public static bool RunInInstallerMode
        {
            get { return s_runInInstallerMode; }
            set { s_runInInstallerMode = value; }
        }
    }
}
