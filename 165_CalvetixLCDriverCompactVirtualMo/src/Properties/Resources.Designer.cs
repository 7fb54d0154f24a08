using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Calvetix.LCDriver.CompactVirtualMode.Properties
{
    /// <summary>
    /// Strongly-typed resource class for looking up localized strings and images.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Gets the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Calvetix.LCDriver.CompactVirtualMode.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture used for resource lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap AddNew_D
        {
            get { return (Bitmap)ResourceManager.GetObject("AddNew_D", resourceCulture); }
        }

        internal static Bitmap AddNew_hot
        {
            get { return (Bitmap)ResourceManager.GetObject("AddNew_hot", resourceCulture); }
        }

        internal static Bitmap AddNew_n
        {
            get { return (Bitmap)ResourceManager.GetObject("AddNew_n", resourceCulture); }
        }

        internal static Bitmap AddNew_push
        {
            get { return (Bitmap)ResourceManager.GetObject("AddNew_push", resourceCulture); }
        }

        internal static Bitmap Delete_Hot2
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_Hot2", resourceCulture); }
        }

        internal static Bitmap Delete_Hot3
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_Hot3", resourceCulture); }
        }

        internal static Bitmap Delete_N
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_N", resourceCulture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidAddress
        {
            get { return ResourceManager.GetString("ErrorMessage_InvalidAddress", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidValue
        {
            get { return ResourceManager.GetString("ErrorMessage_InvalidValue", resourceCulture); }
        }

        internal static string InitializeOfflineSettingsMessage
        {
            get { return ResourceManager.GetString("InitializeOfflineSettingsMessage", resourceCulture); }
        }

        internal static string InvalidRange
        {
            get { return ResourceManager.GetString("InvalidRange", resourceCulture); }
        }

        internal static string MessageBox_Confirm
        {
            get { return ResourceManager.GetString("MessageBox_Confirm", resourceCulture); }
        }

        internal static string ModuleAddedUI_ModuleLabel
        {
            get { return ResourceManager.GetString("ModuleAddedUI_ModuleLabel", resourceCulture); }
        }

        internal static string None
        {
            get { return ResourceManager.GetString("None", resourceCulture); }
        }
    }
}
