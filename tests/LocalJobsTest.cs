/*
 * Drives the wizard actions that work without the web service: entering keys by hand, viewing
 * them, unregistering them, saving them to .lic files, choosing products and cancelling. Each test
 * starts the wizard on an empty registry through the WizardTest base. It walks the pages by
 * setting controls and clicking buttons. It then checks the current page, the stored keys of
 * Product(0) to Product(2), and the texts of the message boxes that were closed. Keys registered
 * before an action is chosen play the part of keys stored earlier, outside the wizard.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dalrivex.LicenseKeyRegisterWizard.Tests
{
    public class LocalJobsTest : WizardTest
    {
        [Fact]
        public void EnterKeysManually_RegistersOneKeyPerCheckedProduct()
        {
            Start();
            Choose("_enterManuallyRadioButton");
            Assert.Equal(NodeId.ManualKeysInputInfo, Current);
            Click("_nextButton");
            // Unchecking the third product leaves two, so the key page is filled twice, once per
            // checked product, with KEY-A and then KEY-B.
            Find<ListView>("_productsListView").Items[2].Checked = false;
            Click("_nextButton");

            // Next with an empty text box shows one message box and stays on the key page.
            Click("_nextButton");
            Assert.Equal(new[] { "License key cannot be empty." }, Messages);
            Assert.Equal(NodeId.ManualKeysInput, Current);

            Type("_licenseTextBox", "KEY-A");
            // Each Next with a key moves on to the next checked product; after the last one the
            // confirmation page follows.
            Click("_nextButton");
            Type("_licenseTextBox", "KEY-B");
            Click("_nextButton");
            Assert.Equal(NodeId.ManualKeysInputConfirmation, Current);
            Assert.Equal("Finish", Find<Button>("_nextButton").Text);
            Click("_nextButton");

            Assert.Equal(NodeId.ChooseAction, Current);
            Assert.Equal("KEY-A", Product(0).LicenseKey);
            Assert.Equal("KEY-B", Product(1).LicenseKey);
            Assert.False(Product(2).IsRegistered);
        }

        [Fact]
        public void EnterKeysManually_InInstallerMode_FinishClosesTheWizard()
        {
            // The /installer argument changes what Finish does: instead of returning to the action
            // page it closes the wizard, which the test accepts as either disposed or hidden.
            Start("/installer");
            Choose("_enterManuallyRadioButton");
            Click("_nextButton");
            Click("_nextButton");
            // No product is unchecked here, so all three key pages are filled before the
            // confirmation page.
            for (int i = 0; i < 3; i++)
            {
                Type("_licenseTextBox", "KEY");
                Click("_nextButton");
            }
            Click("_nextButton");

            Assert.True(Wizard.IsDisposed || !Wizard.Visible);
            Assert.True(Product(2).IsRegistered);
        }

        [Fact]
        public void ViewRegisteredKeys_ListsThemOrSaysThatNoneAreRegistered()
        {
            Start();
            Choose("_viewKeysRadioButton");
            // With nothing registered, the action is refused with one message box and the page
            // does not change.
            Assert.Equal(new[] { "There is no registered license keys." }, Messages);
            Assert.Equal(NodeId.ChooseAction, Current);

            Register(Product(1), "KEY-B");
            Choose("_viewKeysRadioButton");
            Assert.Equal(NodeId.ViewRegisteredKeys, Current);
            ListView list = Find<ListView>("_listView");
            Assert.Single(list.Items);
            // The second column of each row holds the key.
            Assert.Equal("KEY-B", list.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void Unregister_RemovesTheCheckedKeysAndNamesThem()
        {
            Start();
            Register(Product(0), "KEY-A");
            Register(Product(2), "KEY-C");
            Choose("_unregisterRadioButton");
            // The unregister list holds only registered products, so its two rows are products 0
            // and 2 in that order; unchecking row 1 keeps the key of product 2.
            ListView list = Find<ListView>("_productsListView");
            Assert.Equal(2, list.Items.Count);
            list.Items[1].Checked = false;
            Click("_nextButton");

            Assert.False(Product(0).IsRegistered);
            Assert.True(Product(2).IsRegistered);
            // The single message names only the products whose keys were removed.
            Assert.Contains(Product(0).Name, Messages[0]);
            Assert.DoesNotContain(Product(2).Name, Messages[0]);
            Assert.Equal(NodeId.ChooseAction, Current);
        }

        [Fact]
        public void SaveToLicFiles_WritesOneFilePerCheckedProduct()
        {
            // A fresh, randomly named folder under the temp path, so Directory.GetFiles sees only
            // what the wizard writes.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Start();
            Register(Product(0), "KEY-A");
            Register(Product(1), "KEY-B");
            Choose("_saveLicRadioButton");
            Find<ListView>("_productsListView").Items[1].Checked = false;
            Click("_nextButton");
            Type("_pathTextBox", folder);
            Click("_nextButton");

            // Each file is named after its product with a .lic extension and holds only the key
            // text; the unchecked product 1 gets no file.
            Assert.Equal("KEY-A", File.ReadAllText(Path.Combine(folder, Product(0).Name + ".lic")));
            Assert.Single(Directory.GetFiles(folder));
            Assert.Contains(Product(0).Name, Messages[0]);
            Assert.Equal(NodeId.ChooseAction, Current);
        }

        [Fact]
        public void SaveToLicFiles_ReportsAFolderThatDoesNotExist()
        {
            Start();
            Register(Product(0), "KEY-A");
            Choose("_saveLicRadioButton");
            Click("_nextButton");
            // The random name is combined into a path but never created, so the folder does not
            // exist.
            Type("_pathTextBox", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            Click("_nextButton");

            // The failure is reported by exactly one message box, not the generic unexpected-error
            // one, and the wizard still returns to the action page.
            Assert.Single(Messages);
            Assert.DoesNotContain("Unexpected", Messages[0]);
            Assert.Equal(NodeId.ChooseAction, Current);
        }

        [Fact]
        public void UnregisterAndSave_SayThatNoneAreRegistered()
        {
            Start();
            Choose("_unregisterRadioButton");
            Choose("_saveLicRadioButton");
            // Unregistering and saving both refuse with the same message when no key is
            // registered, and each leaves the action page in place.
            Assert.Equal(new[] { "There are no registered license keys.", "There are no registered license keys." }, Messages);
            Assert.Equal(NodeId.ChooseAction, Current);
        }

        [Fact]
        public void ChoosingProducts_UncheckingTheLastOneDisablesNext()
        {
            Start();
            Choose("_enterManuallyRadioButton");
            Click("_nextButton");
            ListView list = Find<ListView>("_productsListView");
            list.Items[0].Checked = false;
            list.Items[1].Checked = false;
            // Next stays enabled while any product is checked and turns off only when none is;
            // checking one again turns it back on.
            Assert.True(Find<Button>("_nextButton").Enabled);
            list.Items[2].Checked = false;
            Assert.False(Find<Button>("_nextButton").Enabled);
            list.Items[1].Checked = true;
            Assert.True(Find<Button>("_nextButton").Enabled);
        }

        [Fact]
        public void Cancel_ReturnsToTheActionPage()
        {
            Start();
            // A registered key lets the viewing, unregistering and saving actions open their first
            // page instead of refusing with a message, so every action can be cancelled and no
            // message box is expected.
            Register(Product(0), "KEY-A");
            foreach (string action in new[] { "_requestViaWebRadioButton", "_enterManuallyRadioButton", "_viewKeysRadioButton", "_unregisterRadioButton", "_saveLicRadioButton" })
            {
                Choose(action);
                Assert.NotEqual(NodeId.ChooseAction, Current);
                Click("_cancelButton");
                Assert.Equal(NodeId.ChooseAction, Current);
            }
            Assert.Empty(Messages);
        }
    }
}
