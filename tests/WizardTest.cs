/*
 * Base class for the wizard tests. It resets the registry key and keeps a WinForms timer closing
 * message boxes. It also offers helpers that find controls by name and drive them, and that give
 * access to the products and the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalrivex.LicenseKeyRegisterWizard.Tests
{
    // Starts the wizard as Program.Main does, on an empty registry, and drives it through its controls.
    // Each message box it shows is closed by a timer, and its text kept in Messages.
    public abstract class WizardTest : IDisposable
    {
        protected Wizard Wizard;
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread's message loop, which a modal message box keeps
        /// running, so boxes get closed while a click is still waiting on them.
        /// </summary>
        private readonly Timer _messageBoxCloser = new Timer();

        protected WizardTest()
        {
            // Passing false means no exception is thrown when the key does not exist yet.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Dalrivex", false);
            _messageBoxCloser.Interval = 50;
            _messageBoxCloser.Tick += CloseMessageBoxes;
            _messageBoxCloser.Start();
        }

        protected void Start(params string[] args)
        {
            Wizard = Program.Start(args);
            Wizard.Show();
        }

        public void Dispose()
        {
            _messageBoxCloser.Dispose();
            Wizard.Dispose();
        }

        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form != Wizard)
                {
                    // Every open form other than Wizard is read through its private msgbox_text
                    // field, so any such form must have that field.
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws.
            return (T)Wizard.Controls.Find(name, true)[0];
        }

        protected void Click(string buttonName)
        {
            Find<Button>(buttonName).PerformClick();
        }

        protected void Choose(string actionRadioButtonName)
        {
            Find<RadioButton>(actionRadioButtonName).Checked = true;
            Click("_nextButton");
        }

        protected void Type(string textBoxName, string text)
        {
            Find<TextBox>(textBoxName).Text = text;
        }

        protected ProductInfo Product(int index)
        {
            // The index follows the order in which Context.Products enumerates the products.
            return Context.Products.ToArray()[index];
        }

        protected void Register(ProductInfo product, string key)
        {
            product.LicenseKey = key;
            product.WriteLicenseKey();
        }

        protected NodeId Current
        {
            get { return Wizard.CurrentNode.Id; }
        }
    }
}
