/*
 * Drives the real form against an AdsRouter loaded from machine.txt and checks that the PLC's data
 * reaches the window. Picking machine type and clamp size fills drive-id labels and group-box
 * states, and picking a bus symbol fills the port and net id. Each test ends by asserting that the
 * router holds no open handles.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SinamicFanRuntimeResetApp.Tests
{
    public class PlcTests
    {
        [Fact]
        public void DriveIdsComeFromThePlcAndADifferentOneIsShownDarkRed()
        {
            // MachineFile starts the router with machine.txt, so the ids asserted below come from
            // that file's PLC values.
            using (ToolWindow tool = new ToolWindow(ToolWindow.MachineFile))
            {
                tool.Choose("cmbxMachineType", "HyPET4");
                tool.Choose("cmbxClampSize", "300");

                Assert.Equal("2", tool.Text("lblIdLineModule"));
                Assert.Equal("3", tool.Text("lblIdToolPlateMaster"));
                Assert.Equal("4", tool.Text("lblIdCoolpick"));
                // Coolpick's id stays DarkGray while the conveyor's id 6 is DarkRed, which is the
                // differing id the test name describes.
                Assert.Equal(Color.DarkGray, tool.Get<Label>("lblIdCoolpick").ForeColor);
                Assert.Equal("6", tool.Text("lblIdConveyor"));
                Assert.Equal(Color.DarkRed, tool.Get<Label>("lblIdConveyor").ForeColor);
                Assert.True(tool.Get<GroupBox>("groupBoxConveyor").Enabled);
                Assert.True(tool.Get<GroupBox>("groupBoxCoolpik").Enabled);
                // An axis not configured for this machine gets a disabled group and an empty id
                // label, not a PLC value.
                Assert.False(tool.Get<GroupBox>("groupBoxToolingPlateSlave").Enabled);
                Assert.Equal("", tool.Text("lblIdToolPlateSlave"));
                // Zero open handles means the form released every handle it opened on the router.
                Assert.Equal(0, tool.Router.OpenHandles);
            }
        }

        [Fact]
        public void BusSymbolFillsPortAndNetIdFromThePlc()
        {
            using (ToolWindow tool = new ToolWindow(ToolWindow.MachineFile))
            {
                tool.Choose("cmbxMachineType", "HyPET, HyPET_HPP");
                tool.Choose("cmbxClampSize", "300");
                // The PROFIBUS route maps to port 4099 and a net id ending in .4.1, while
                // ProfiNet[1] below gives 4233 and .2.1.
                Assert.Equal("4099", tool.Text("txtPortNumber"));
                Assert.Equal("5.35.120.44.4.1", tool.Text("txtIpAddress"));

                tool.Choose("cmbxMachineType", "HyPET4");
                tool.Choose("cmbBusSymbol", "ProfiNet[1]");
                Assert.Equal("4233", tool.Text("txtPortNumber"));
                Assert.Equal("5.35.120.44.2.1", tool.Text("txtIpAddress"));

                // the PROFIBUS address is read again
                tool.Choose("cmbxMachineType", "HyPET, HyPET_HPP");
                Assert.Equal("4099", tool.Text("txtPortNumber"));
                Assert.Equal("5.35.120.44.4.1", tool.Text("txtIpAddress"));
                Assert.Equal(0, tool.Router.OpenHandles);
            }
        }
    }
}
