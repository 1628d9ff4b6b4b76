// Resources.resx 的强类型资源类（按 Visual Studio 生成的样式）。
namespace pellaDor.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("pellaDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap btn_active
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_active", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_notactive_left
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_notactive_left", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_notactive_right
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_notactive_right", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_active_acc_login
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_active_acc_login", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_notactive_acc_login
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_notactive_acc_login", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_active_reboot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_active_reboot", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_notactive_reboot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_notactive_reboot", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tab_acc_bg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tab_acc_bg", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tips_pcname
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tips_pcname", resourceCulture); }
        }

        internal static System.Drawing.Bitmap _lock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_lock", resourceCulture); }
        }
    }
}
