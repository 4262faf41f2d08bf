using System.Drawing;
using System.Reflection;

namespace ASCOM.SOLTEFEN.Properties
{
    /// <summary>
    /// The driver's images, embedded in the assembly as PNG files. ASCOM.png is a blank
    /// placeholder for the logo shown in the setup dialog.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ASCOM
        {
            get { return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("ASCOM.SOLTEFEN.Properties.ASCOM.png")); }
        }
    }
}
