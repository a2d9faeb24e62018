namespace Brivevan.Cs.Mod.Form.Properties
{
    /// <summary>
    /// The header button pictures of the child windows.
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Brivevan.Cs.Mod.Form.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Drawing.Bitmap close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap minimize
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("minimize", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap maximize
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("maximize", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap restore
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("restore", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap pin
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pin", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap pinned
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pinned", resourceCulture); }
        }
    }
}
