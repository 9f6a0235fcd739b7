/*
 * Opens frmSinamicFanTimer with ADS_ROUTER_PORT pointing either at a running AdsRouter or at a
 * closed free port, then lets tests find controls by name, select combo items, click buttons and
 * pump messages. Dispose closes the form before stopping the router. Test parallelization is
 * switched off because every window shares that one process-wide environment variable.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AdsRouterStandIn;
using AppSinamicFansRunTimeReset;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SinamicFanRuntimeResetApp.Tests
{
    /// <summary>
    /// The tool's window, shown, with the router stand-in on a free port (or no router at all).
    /// </summary>
    internal sealed class ToolWindow : IDisposable
    {
        /// <summary>
        /// machine.txt is read from the test assembly's output directory.
        /// </summary>
        public static readonly string MachineFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "machine.txt");

        public readonly frmSinamicFanTimer Form;
        public readonly AdsRouter Router;

        public ToolWindow(string machineFile)
        {
            int port;
            if (machineFile == null)
            {
                // Port 0 lets the OS pick a free loopback port, and the listener is stopped at
                // once, so nothing listens on it.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            else
            {
                Router = new AdsRouter(machineFile, 0);
                Router.Start();
                // The port is read after Start, so the form gets the port the router is actually
                // using.
                port = Router.Port;
            }
            // This is set before the form is constructed and shown, because nothing updates the
            // variable afterwards.
            Environment.SetEnvironmentVariable("ADS_ROUTER_PORT", port.ToString());
            Form = new frmSinamicFanTimer();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            // The search is recursive, so controls inside group boxes are found; an unknown name
            // makes [0] throw, and a wrong T makes the cast throw.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Choose(string comboBox, string item)
        {
            ComboBox combo = Get<ComboBox>(comboBox);
            // An item that is not in the list gives IndexOf -1, which clears the selection instead
            // of failing.
            combo.SelectedIndex = combo.Items.IndexOf(item);
            Application.DoEvents();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Polls every 10 ms, failing the test once the limit passes, which is 40 seconds by
        /// default.
        /// </summary>
        public void PumpUntil(Func<bool> done, int seconds = 40)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            // Closing the form first lets it release its router handles while the router is still
            // running.
            Form.Close();
            Form.Dispose();
            if (Router != null) Router.Stop();
        }
    }
}
