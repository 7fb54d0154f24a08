namespace Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValidateMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ValidateMessage() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources.ValidateMessage", typeof(ValidateMessage).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string ValidateMessage_Error {
            get { return ResourceManager.GetString("ValidateMessage_Error", resourceCulture); }
        }
        
        internal static string ValidateMessage_InjectOnStandAlone {
            get { return ResourceManager.GetString("ValidateMessage_InjectOnStandAlone", resourceCulture); }
        }
        
        internal static string ValidateMessage_InvalidTimeStep {
            get { return ResourceManager.GetString("ValidateMessage_InvalidTimeStep", resourceCulture); }
        }
        
        internal static string ValidateMessage_TrapTempErrorUnderM10 {
            get { return ResourceManager.GetString("ValidateMessage_TrapTempErrorUnderM10", resourceCulture); }
        }
        
        internal static string ValidateMessage_TrapTempErrorUnderM20 {
            get { return ResourceManager.GetString("ValidateMessage_TrapTempErrorUnderM20", resourceCulture); }
        }
    }
}
