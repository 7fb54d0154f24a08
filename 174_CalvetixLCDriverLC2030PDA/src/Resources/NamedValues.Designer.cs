namespace Calvetix.LCDriver.LC2030.PDA.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedValues {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal NamedValues() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.PDA.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string TimeConstantType_Fast {
            get {
                return ResourceManager.GetString("TimeConstantType_Fast", resourceCulture);
            }
        }

        internal static string TimeConstantType_Standard {
            get {
                return ResourceManager.GetString("TimeConstantType_Standard", resourceCulture);
            }
        }

        internal static string TimeConstantType_Slow {
            get {
                return ResourceManager.GetString("TimeConstantType_Slow", resourceCulture);
            }
        }

        internal static string TimeConstantType_Other {
            get {
                return ResourceManager.GetString("TimeConstantType_Other", resourceCulture);
            }
        }

        internal static string Lamp_Off {
            get {
                return ResourceManager.GetString("Lamp_Off", resourceCulture);
            }
        }

        internal static string Lamp_D2 {
            get {
                return ResourceManager.GetString("Lamp_D2", resourceCulture);
            }
        }

        internal static string Lamp_W {
            get {
                return ResourceManager.GetString("Lamp_W", resourceCulture);
            }
        }

        internal static string Lamp_D2_W {
            get {
                return ResourceManager.GetString("Lamp_D2_W", resourceCulture);
            }
        }

        internal static string ChromatogramType_Absorbance {
            get {
                return ResourceManager.GetString("ChromatogramType_Absorbance", resourceCulture);
            }
        }

        internal static string ChromatogramType_MaxPlot {
            get {
                return ResourceManager.GetString("ChromatogramType_MaxPlot", resourceCulture);
            }
        }

        internal static string ChromatogramType_Average {
            get {
                return ResourceManager.GetString("ChromatogramType_Average", resourceCulture);
            }
        }

        internal static string Polarity_Reversed {
            get {
                return ResourceManager.GetString("Polarity_Reversed", resourceCulture);
            }
        }

        internal static string Polarity_Positive {
            get {
                return ResourceManager.GetString("Polarity_Positive", resourceCulture);
            }
        }

        internal static string SlitWidth_Narrow {
            get {
                return ResourceManager.GetString("SlitWidth_Narrow", resourceCulture);
            }
        }

        internal static string SlitWidth_Wide {
            get {
                return ResourceManager.GetString("SlitWidth_Wide", resourceCulture);
            }
        }

        internal static string WLampInstalled_True {
            get {
                return ResourceManager.GetString("WLampInstalled_True", resourceCulture);
            }
        }

        internal static string WLampInstalled_False {
            get {
                return ResourceManager.GetString("WLampInstalled_False", resourceCulture);
            }
        }

        internal static string UseAcquisitionStopTime_True {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime_True", resourceCulture);
            }
        }

        internal static string UseAcquisitionStopTime_False {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime_False", resourceCulture);
            }
        }

        internal static string UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("UseTemperatureControl_True", resourceCulture);
            }
        }

        internal static string UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("UseTemperatureControl_False", resourceCulture);
            }
        }

        internal static string Acquire3D_True {
            get {
                return ResourceManager.GetString("Acquire3D_True", resourceCulture);
            }
        }

        internal static string Acquire3D_False {
            get {
                return ResourceManager.GetString("Acquire3D_False", resourceCulture);
            }
        }
    }
}
