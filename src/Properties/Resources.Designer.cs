namespace Twinpl.Properties
{
    /// <summary>
    /// The strongly typed access to Resources.resx: one Bitmap property per image.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Twinpl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap appicon16
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("appicon16", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy_to_left
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("copy_to_left", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy_to_right
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("copy_to_right", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap down_item
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("down_item", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folders
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("folders", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fopen
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fopen", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap fopen2
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("fopen2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap left
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("left", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_to_left
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("move_to_left", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_to_right
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("move_to_right", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap newfile
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("newfile", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap plus
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("plus", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap right
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("right", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap save
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("save", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up_item
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("up_item", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap update
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("update", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap x
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("x", resourceCulture);
            }
        }
    }
}
