// Resources.resx 的强类型资源类（按 Visual Studio 生成的样式）。
namespace lanneTra.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("lanneTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap max_def
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("max_def", resourceCulture); }
        }

        internal static System.Drawing.Bitmap max_def2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("max_def2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close_def
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_def", resourceCulture); }
        }

        internal static System.Drawing.Bitmap settings_def
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings_def", resourceCulture); }
        }

        internal static System.Drawing.Bitmap min_def
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("min_def", resourceCulture); }
        }
    }
}
