namespace ShopSys
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class ResX
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal ResX()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static byte[] POS
        {
            get
            {
                return (byte[]) ResourceManager.GetObject("POS", resourceCulture);
            }
        }

        internal static System.Drawing.Icon ProAdmin
        {
            get
            {
                return (System.Drawing.Icon) ResourceManager.GetObject("ProAdmin", resourceCulture);
            }
        }

        internal static System.Drawing.Icon ProUser
        {
            get
            {
                return (System.Drawing.Icon) ResourceManager.GetObject("ProUser", resourceCulture);
            }
        }

        internal static byte[] RepOrder
        {
            get
            {
                return (byte[]) ResourceManager.GetObject("RepOrder", resourceCulture);
            }
        }

        internal static byte[] RepOrderB
        {
            get
            {
                return (byte[]) ResourceManager.GetObject("RepOrderB", resourceCulture);
            }
        }

        internal static byte[] RepOrderBP
        {
            get
            {
                return (byte[]) ResourceManager.GetObject("RepOrderBP", resourceCulture);
            }
        }

        internal static byte[] RepOrderP
        {
            get
            {
                return (byte[]) ResourceManager.GetObject("RepOrderP", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("ShopSys.ResX", typeof(ResX).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string UserHelp
        {
            get
            {
                return ResourceManager.GetString("UserHelp", resourceCulture);
            }
        }
    }
}
