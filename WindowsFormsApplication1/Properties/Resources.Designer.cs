namespace WindowsFormsApplication1.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap logo_45px
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_45px"); }
        }
    }
}
