/*
 * Tests the action that requests keys over HTTP, and the page where a license is chosen when a
 * product gets several. One test runs a local Python script as the service on a free port that the
 * http_proxy variable points at. Another leaves that port with nothing listening to reach the
 * error path. A third fills the wizard's Context with ready answers, so license choice is tested
 * without any request.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www;
using Xunit;

namespace Dalrivex.LicenseKeyRegisterWizard.Tests
{
    public class RequestViaInternetTest : WizardTest
    {
        /// <summary>
        /// Field initialisers run before the static constructor body, so Port already holds the
        /// free port when http_proxy is set.
        /// </summary>
        private static readonly int Port = FreePort();

        static RequestViaInternetTest()
        {
            // The program's HTTP goes through the standard proxy setting; it points at the stand-in's port.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        [Fact]
        public void RequestViaInternet_ListsTheServicesRefusalAndRegistersNothing()
        {
            // The using block releases the process handle, and the finally kills the script even
            // when an assertion fails.
            using (Process standIn = StartStandIn())
            {
                try
                {
                    Start();
                    Choose("_requestViaWebRadioButton");
                    // Unchecking product 0 leaves products 1 and 2, which gives the two result
                    // rows checked below.
                    Find<ListView>("_productsListView").Items[0].Checked = false;
                    Click("_nextButton");

                    Type("_emailTextBox", "not-an-email");
                    Click("_nextButton");
                    // A malformed email is caught before any request is made, and the page stays.
                    Assert.Equal(new[] { "Invalid email format." }, Messages);
                    Assert.Equal(NodeId.EnterEmailAndPassword, Current);

                    Type("_emailTextBox", "user@example.com");
                    Type("_passwordTextBox", "secret");
                    Click("_nextButton");
                    Assert.Equal(NodeId.RequestResults, Current);
                    ListView results = Find<ListView>("_listView");
                    Assert.Equal(2, results.Items.Count);
                    Assert.Equal(Product(1).Name, results.Items[0].Text);
                    // The texts are the refusals returned by the script; with no license offered,
                    // leaving the results page registers nothing.
                    Assert.Equal("No license is available for user@example.com, product 102, version 3.", results.Items[0].SubItems[1].Text);
                    Assert.Equal("No license is available for user@example.com, product 103, version 2.", results.Items[1].SubItems[1].Text);

                    Click("_nextButton");
                    Assert.Equal(NodeId.ChooseAction, Current);
                    Assert.False(Product(1).IsRegistered || Product(2).IsRegistered);
                }
                finally
                {
                    standIn.Kill();
                }
            }
        }

        [Fact]
        public void RequestViaInternet_WithTheServiceUnreachable_ReportsAnUnexpectedError()
        {
            // No script runs in this test, so nothing listens on the proxy port and the request
            // fails; the wizard reports that as an unexpected error and returns to the action
            // page.
            Start();
            Choose("_requestViaWebRadioButton");
            Click("_nextButton");
            Type("_emailTextBox", "user@example.com");
            Click("_nextButton");

            Assert.Single(Messages);
            Assert.StartsWith("Unexpected error occurred. (", Messages[0]);
            Assert.Equal(NodeId.ChooseAction, Current);
        }

        [Fact]
        public void ChooseLicense_AsksForEachProductWithSeveralLicensesAndRegistersTheChosenKeys()
        {
            Start();
            // Context is set as a finished request would leave it: all three products, three
            // answers (two keys, one key, a refusal without keys), one selected-license index per
            // product, and the result index at the first answer.
            Context.SelectedProducts = Context.Products.ToArray();
            Context.RequestResults = new[] { Answer("", "A1", "A2"), Answer("", "B1"), Answer("Refused.") };
            Context.SelectedLicenses = new int[3];
            Context.RequestResultIndex = 0;
            // Activating the node directly skips the request; its caption names product 0, the
            // first product with more than one license.
            Wizard.Nodes[NodeId.ChooseLicense].Activate();
            Assert.Contains(Product(0).Name, Find<Label>("_captionLabel").Text);
            Click("_previousButton");
            Assert.Equal(NodeId.EnterEmailAndPassword, Current);

            // The index is set back to the first answer so the page starts again at product 0.
            Context.RequestResultIndex = 0;
            Wizard.Nodes[NodeId.ChooseLicense].Activate();
            Find<ListView>("_licensesListView").Items[1].Selected = true;
            // Product 1 has a single license and product 2 has none, so Next goes straight to the
            // results, which show the chosen A2, the only key B1 and the refusal text.
            Click("_nextButton");
            Assert.Equal(NodeId.RequestResults, Current);
            Assert.Equal(new[] { "A2", "B1", "Refused." },
                         Find<ListView>("_listView").Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));

            // Previous goes back to the only product that had a choice; Next then reaches the
            // results again, and the second Next finishes and stores the keys.
            Click("_previousButton");
            Assert.Equal(NodeId.ChooseLicense, Current);
            Click("_nextButton");
            Click("_nextButton");

            Assert.Equal(NodeId.ChooseAction, Current);
            Assert.Equal("A2", Product(0).LicenseKey);
            Assert.Equal("B1", Product(1).LicenseKey);
            Assert.False(Product(2).IsRegistered);
        }

        private static LicenseKeyRequestResult Answer(string message, params string[] keys)
        {
            // Builds a web-service answer and merges it with Union into an empty wizard-side
            // LicenseKeyRequestResult, the type Context.RequestResults holds; the first argument
            // becomes the message and the rest become keys.
            com.dalrivex.www.LicenseKeyRequestResult answer = new com.dalrivex.www.LicenseKeyRequestResult();
            answer.MessageText = message;
            answer.Licenses = keys.Select(key => new LicenseKey { Key = key }).ToArray();
            LicenseKeyRequestResult result = new LicenseKeyRequestResult();
            result.Union(answer);
            return result;
        }

        private static Process StartStandIn()
        {
            // The script receives the port on its command line and runs from the test output
            // folder.
            Process standIn = Process.Start(new ProcessStartInfo("python3", "licence_request_service.py " + Port)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            });
            // Polls the port up to 100 times, 100 ms apart, so the script gets about ten seconds
            // to accept connections; a refused connection throws SocketException and the loop
            // waits.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return standIn;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The licence request stand-in did not start.");
        }

        private static int FreePort()
        {
            // Binding to port 0 makes the system pick a free loopback port; the listener is then
            // stopped so the script can bind to that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
