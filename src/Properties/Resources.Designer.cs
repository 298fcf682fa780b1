namespace RaltaLix.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("RaltaLix.Properties.Resources", typeof(Resources).Assembly));

        internal static System.Drawing.Bitmap ok => (System.Drawing.Bitmap)ResourceManager.GetObject("ok");

        internal static System.Drawing.Bitmap error => (System.Drawing.Bitmap)ResourceManager.GetObject("error");
    }
}
