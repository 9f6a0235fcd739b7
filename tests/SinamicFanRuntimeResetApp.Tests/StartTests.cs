/*
 * Checks the axis setup the form derives from machine type and clamp size alone. Passing null
 * starts no router, so the form gets only a closed port.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SinamicFanRuntimeResetApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MachineTypeAndClampSizeConfigureTheAxesWithoutARouter()
        {
            using (ToolWindow tool = new ToolWindow(null))
            {
                tool.Choose("cmbxMachineType", "HyCap3");
                tool.Choose("cmbxClampSize", "500");
                // HyCap3 with clamp size 500 is an invalid combination, so the warning picture
                // shows and Update is disabled.
                Assert.True(tool.Get<PictureBox>("picInvalidCombination").Visible);
                Assert.False(tool.Get<Button>("btnUpdate").Enabled);

                tool.Choose("cmbxClampSize", "300");
                Assert.False(tool.Get<PictureBox>("picInvalidCombination").Visible);
                // Sorting the titles of the enabled top-level group boxes makes the check
                // independent of their order in Controls.
                string[] enabled = tool.Form.Controls.OfType<GroupBox>().Where(g => g.Enabled).Select(g => g.Text).OrderBy(t => t).ToArray();
                Assert.Equal(new[] { "Active Line Module", "Clamp Lock Run Time" }, enabled);
                Assert.Equal("2", tool.Text("lblIdLineModule"));
                Assert.Equal("3", tool.Text("lblIdClampLock"));
                // Unconfigured axes show "---", and the configured line module shows "000" even
                // though no router answers.
                Assert.Equal("---", tool.Text("txtRunTimeConveyor"));
                Assert.Equal("---", tool.Text("txtRunTimeScrew"));
                Assert.Equal("000", tool.Text("txtRunTimeLineModule"));
            }
        }
    }
}
