/*
 * Parses the arguments into Context, initializes it, builds the wizard and activates its first
 * node, all before the message loop runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public static class Program
    {
        /// <summary>
        /// Usage: LicenseKeyRegisterWizard.exe [/installer] [products XML file]
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(Start(args));
        }

        public static Wizard Start(string[] args)
        {
            // Defaults are set first: normal mode, and Products.xml beside the executable.
            Context.RunInInstallerMode = false;
            Context.PathForProductsXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Products.xml");
            foreach (string arg in args)
            {
                // Matches case-insensitively. Any other argument is taken as the products file
                // path, so when several are given the last one wins.
                if (string.Compare(arg, "/installer", true) == 0)
                {
                    Context.RunInInstallerMode = true;
                }
                else
                {
                    Context.PathForProductsXmlFile = arg;
                }
            }

            Context.Initialize();
            Context.Wizard = new Wizard();
            Context.Wizard.Nodes[NodeId.ChooseAction].Activate();
            return Context.Wizard;
        }
    }
}
