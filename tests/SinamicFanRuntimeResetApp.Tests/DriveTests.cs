using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SinamicFanRuntimeResetApp.Tests
{
    public class DriveTests
    {
        /// <summary>
        /// The order here matches the space-separated runtimes in the theory data. Index 0 uses the
        /// progress bar named "progresbarLineModule" rather than "ProgressBar" + axis.
        /// </summary>
        private static readonly string[] Axes = { "LineModule", "Conveyor", "ToolPlateMaster", "ToolPlateSlave",
            "Coolpick", "PumpMotor", "ClampLock", "MoldStroke", "Screw" };

        /// <summary>
        /// The update button is disabled while the read runs, so its being enabled again marks the
        /// end of the read.
        /// </summary>
        private static void ReadAll(ToolWindow tool)
        {
            tool.Click("btnUpdate");
            Assert.False(tool.Get<Button>("btnUpdate").Enabled);
            tool.PumpUntil(() => tool.Get<Button>("btnUpdate").Enabled);
        }

        [Theory]
        [InlineData("HyPET4", "12873 15092 8411 --- 20517 --- --- --- ---")]
        [InlineData("HyPET, HyPET_HPP", "12873 --- 8411 --- 20517 --- --- --- ---")]
        public void ReadAllRuntimesShowsTheDrivesFanHours(string machineType, string runtimes)
        {
            using (ToolWindow tool = new ToolWindow(ToolWindow.MachineFile))
            {
                tool.Choose("cmbxMachineType", machineType);
                tool.Choose("cmbxClampSize", "300");
                if (tool.Get<ComboBox>("cmbBusSymbol").Visible) tool.Choose("cmbBusSymbol", "ProfiNet[1]");

                ReadAll(tool);

                string[] expected = runtimes.Split(' ');
                for (int i = 0; i < Axes.Length; i++)
                {
                    Assert.Equal(expected[i], tool.Text("txtRunTime" + Axes[i]));
                    if (expected[i] == "---") continue;
                    Assert.Equal(100, tool.Get<ProgressBar>(i == 0 ? "progresbarLineModule" : "ProgressBar" + Axes[i]).Value);
                    Assert.Equal("Runtime in hours:", tool.Text("lblRunTime" + Axes[i]));
                    Assert.True(tool.Get<Button>("btnReset" + Axes[i]).Enabled);
                }
                Assert.Equal("Idle", tool.Text("lblBusy"));
            }
        }

        [Fact]
        public void ResetSetsTheFanHoursOfOneDriveToZeroAndReadsThemBack()
        {
            using (ToolWindow tool = new ToolWindow(ToolWindow.MachineFile))
            {
                tool.Choose("cmbxMachineType", "HyPET4");
                tool.Choose("cmbxClampSize", "300");
                tool.Choose("cmbBusSymbol", "ProfiNet[1]");

                tool.Click("btnResetToolPlateMaster");
                tool.PumpUntil(() => tool.Text("txtRunTimeToolPlateMaster") == "0" && tool.Text("lblBusy") == "Idle");

                // Only DO3 changes to 0; the parameters of the other drive objects keep their
                // values.
                Assert.Equal(0u, tool.Router.Parameters["DO3.p251"]);
                Assert.Equal(12873u, tool.Router.Parameters["DO2.p251"]);
                Assert.Equal(15092u, tool.Router.Parameters["DO6.p251"]);
                // The line module still shows "000", so a reset reads back only its own drive.
                Assert.Equal("000", tool.Text("txtRunTimeLineModule"));
                Assert.True(tool.Get<Button>("btnUpdate").Enabled);
                // This is the NetId of the card behind "ProfiNet[1]", so the request went to the
                // chosen card.
                Assert.Equal("5.35.120.44.2.1", tool.Router.DriveNetId);

                // another card chosen after a request, and a drive that is busy at first
                tool.Choose("cmbBusSymbol", "ProfiNet[2]");
                // The first drive request is answered with ADS "device busy". The reset must still
                // reach 0 for the wait below to end.
                tool.Router.BusyRequests = 1;
                tool.Click("btnResetCoolpick");
                tool.PumpUntil(() => tool.Text("txtRunTimeCoolpick") == "0" && tool.Text("lblBusy") == "Idle");

                Assert.Equal(0u, tool.Router.Parameters["DO4.p251"]);
                Assert.Equal("5.35.120.44.3.1", tool.Router.DriveNetId);
            }
        }

        [Fact]
        public void ADriveObjectTheDriveUnitLacksEndsInTheErrorState()
        {
            string machineFile = Path.GetTempFileName();
            File.WriteAllLines(machineFile, new[] {
                "Ctrl.EtherCatMonitoring.iSinamicsAdsPort 4233",
                "Ctrl.ProfibusCard[2].aNetId 5.35.120.44.5.1",
                "Ctrl.ServoDrives[1].ServoDrivesS120.SinamicsLM.sParamHmi.iDriveId 12",
                "DO2.p0251 12873" });
            using (ToolWindow tool = new ToolWindow(machineFile))
            {
                tool.Choose("cmbxMachineType", "HyCap4");
                tool.Choose("cmbxClampSize", "300");
                // The label shows the drive id taken from the PLC symbol in the machine file.
                Assert.Equal("12", tool.Text("lblIdLineModule"));

                ReadAll(tool);

                Assert.Equal("", tool.Text("txtRunTimeLineModule"));
                // An error answer leaves the field empty and the progress bar at 80.
                Assert.Equal(80, tool.Get<ProgressBar>("progresbarLineModule").Value);
                Assert.Equal("Idle", tool.Text("lblBusy"));
            }
            File.Delete(machineFile);
        }

        [Fact]
        public void WithoutARouterAReadFails()
        {
            // With no machine file there is no router, so the read fails before any progress and
            // the bar stays at 0.
            using (ToolWindow tool = new ToolWindow(null))
            {
                tool.Choose("cmbxMachineType", "HyCap4");
                tool.Choose("cmbxClampSize", "300");

                ReadAll(tool);

                Assert.Equal("", tool.Text("txtRunTimeLineModule"));
                Assert.Equal(0, tool.Get<ProgressBar>("progresbarLineModule").Value);
                Assert.Equal("Idle", tool.Text("lblBusy"));
            }
        }
    }
}
