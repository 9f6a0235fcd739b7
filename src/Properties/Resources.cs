using System.Drawing;

namespace SinamicFanRuntimeResetApp.Properties
{
    /// <summary>
    /// Images embedded in the assembly.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Shown when machine type and clamp size don't fit together (a blank placeholder).
        /// </summary>
        internal static Bitmap X
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("SinamicFanRuntimeResetApp.Properties.X.png")); }
        }
    }
}
