using System.Drawing;

namespace SolvoRio.SyriTia.Import.Properties
{
    // Blank placeholder images: the module's icons are not part of this project.
    internal static class Resources
    {
        internal static Bitmap disk_blue => new Bitmap(24, 24);
        internal static Bitmap exit24x24x => new Bitmap(24, 24);
    }
}
