namespace Calvetix.BELRARO.CBM20A.CommonUI.Resources {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PdaStatus {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PdaStatus() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CommonUI.Resources.PdaStatus", typeof(PdaStatus).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string FatalError {
            get { return ResourceManager.GetString("FatalError", resourceCulture); }
        }

        internal static string Measuring {
            get { return ResourceManager.GetString("Measuring", resourceCulture); }
        }

        internal static string NotAdjustExposureTime {
            get { return ResourceManager.GetString("NotAdjustExposureTime", resourceCulture); }
        }

        internal static string NotCalibrateWavelength {
            get { return ResourceManager.GetString("NotCalibrateWavelength", resourceCulture); }
        }

        internal static string NotConnectCell {
            get { return ResourceManager.GetString("NotConnectCell", resourceCulture); }
        }

        internal static string NotRegisterCell {
            get { return ResourceManager.GetString("NotRegisterCell", resourceCulture); }
        }

        internal static string Standby {
            get { return ResourceManager.GetString("Standby", resourceCulture); }
        }

        internal static string TurnOnOffLamp {
            get { return ResourceManager.GetString("TurnOnOffLamp", resourceCulture); }
        }
    }
}
