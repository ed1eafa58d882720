namespace TALVERA.Properties
{
    using System.Drawing;

    /// <summary>
    /// The program's images, embedded beside this file. The Refresh icon is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _112_ArrowCurve_Blue_Right_32x32_72
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("TALVERA.Properties._112_ArrowCurve_Blue_Right_32x32_72.png")); }
        }
    }
}
