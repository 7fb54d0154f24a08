namespace Calvetix.LCDriver.CBM20A.Analog.Properties {
    /// <summary>
    ///   Action names, label formats and the detector icon.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Analog.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Action_Desc_Free {
            get { return ResourceManager.GetString("Action_Desc_Free"); }
        }

        internal static string Action_Desc_Zero {
            get { return ResourceManager.GetString("Action_Desc_Zero"); }
        }

        internal static string Action_Name_Free {
            get { return ResourceManager.GetString("Action_Name_Free"); }
        }

        internal static string Action_Name_Zero {
            get { return ResourceManager.GetString("Action_Name_Zero"); }
        }

        internal static string TabLabel_Format {
            get { return ResourceManager.GetString("TabLabel_Format"); }
        }

        internal static string TraceName_Signal_Format {
            get { return ResourceManager.GetString("TraceName_Signal_Format"); }
        }

        internal static global::System.Drawing.Bitmap icon_detector {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_detector"); }
        }
    }
}
