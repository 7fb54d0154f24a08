namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AuditTrailTemplate
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AuditTrailTemplate()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Pump.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string Method_Compressibility_Added
        {
            get
            {
                return ResourceManager.GetString("Method_Compressibility_Added", resourceCulture);
            }
        }

        internal static string Method_Compressibility_Changed
        {
            get
            {
                return ResourceManager.GetString("Method_Compressibility_Changed", resourceCulture);
            }
        }

        internal static string Method_Compressibility_Deleted
        {
            get
            {
                return ResourceManager.GetString("Method_Compressibility_Deleted", resourceCulture);
            }
        }

        internal static string Rename_BlendingPercentB
        {
            get
            {
                return ResourceManager.GetString("Rename_BlendingPercentB", resourceCulture);
            }
        }

        internal static string Rename_BlendingPercentC
        {
            get
            {
                return ResourceManager.GetString("Rename_BlendingPercentC", resourceCulture);
            }
        }

        internal static string Rename_BlendingPercentD
        {
            get
            {
                return ResourceManager.GetString("Rename_BlendingPercentD", resourceCulture);
            }
        }

        internal static string Rename_PurgeLine
        {
            get
            {
                return ResourceManager.GetString("Rename_PurgeLine", resourceCulture);
            }
        }

        internal static string Rename_PurgeTime
        {
            get
            {
                return ResourceManager.GetString("Rename_PurgeTime", resourceCulture);
            }
        }

        internal static string Rename_Title_PurgeOrder1st
        {
            get
            {
                return ResourceManager.GetString("Rename_Title_PurgeOrder1st", resourceCulture);
            }
        }

        internal static string Rename_Title_PurgeOrder2nd
        {
            get
            {
                return ResourceManager.GetString("Rename_Title_PurgeOrder2nd", resourceCulture);
            }
        }

        internal static string Rename_Title_PurgeOrder3rd
        {
            get
            {
                return ResourceManager.GetString("Rename_Title_PurgeOrder3rd", resourceCulture);
            }
        }

        internal static string Rename_Title_PurgeOrder4th
        {
            get
            {
                return ResourceManager.GetString("Rename_Title_PurgeOrder4th", resourceCulture);
            }
        }

        internal static string Rename_ValvePosition
        {
            get
            {
                return ResourceManager.GetString("Rename_ValvePosition", resourceCulture);
            }
        }
    }
}
