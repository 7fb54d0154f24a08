namespace Calvetix.LCDriver.CBM20A.Oven.ValDat
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CTO20AC_Config
    {
        static System.Resources.ResourceManager resourceMan;
        static System.Globalization.CultureInfo resourceCulture;

        internal CTO20AC_Config() { }

        /// <summary>
        ///  Gets the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager(
                        "Calvetix.LCDriver.CBM20A.Oven.ValDat.CTO20AC_Config",
                        typeof(CTO20AC_Config).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///  Override the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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

        internal static string Column1_Nickname
        {
            get { return ResourceManager.GetString("Column1_Nickname", resourceCulture); }
        }

        internal static string Column2_Nickname
        {
            get { return ResourceManager.GetString("Column2_Nickname", resourceCulture); }
        }

        internal static string Column3_Nickname
        {
            get { return ResourceManager.GetString("Column3_Nickname", resourceCulture); }
        }

        internal static string Column4_Nickname
        {
            get { return ResourceManager.GetString("Column4_Nickname", resourceCulture); }
        }

        internal static string Column5_Nickname
        {
            get { return ResourceManager.GetString("Column5_Nickname", resourceCulture); }
        }

        internal static string Column6_Nickname
        {
            get { return ResourceManager.GetString("Column6_Nickname", resourceCulture); }
        }

        internal static string UseColumnSettings
        {
            get { return ResourceManager.GetString("UseColumnSettings", resourceCulture); }
        }

        internal static string ValveL_Installed
        {
            get { return ResourceManager.GetString("ValveL_Installed", resourceCulture); }
        }

        internal static string ValveL_Model
        {
            get { return ResourceManager.GetString("ValveL_Model", resourceCulture); }
        }

        internal static string ValveL_SerialNumber
        {
            get { return ResourceManager.GetString("ValveL_SerialNumber", resourceCulture); }
        }

        internal static string ValveL_UnitID
        {
            get { return ResourceManager.GetString("ValveL_UnitID", resourceCulture); }
        }

        internal static string ValveR_Installed
        {
            get { return ResourceManager.GetString("ValveR_Installed", resourceCulture); }
        }

        internal static string ValveR_Model
        {
            get { return ResourceManager.GetString("ValveR_Model", resourceCulture); }
        }

        internal static string ValveR_SerialNumber
        {
            get { return ResourceManager.GetString("ValveR_SerialNumber", resourceCulture); }
        }

        internal static string ValveR_UnitID
        {
            get { return ResourceManager.GetString("ValveR_UnitID", resourceCulture); }
        }

    }
}
