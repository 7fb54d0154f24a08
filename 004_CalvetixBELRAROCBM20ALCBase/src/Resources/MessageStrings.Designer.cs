namespace Calvetix.BELRARO.CBM20A.LCBase.Resources {
    /// <summary>
    ///   Messages of the time program command checks (TimeProgramCommandInformationBase).
    /// </summary>
    internal class MessageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.Resources.MessageStrings", typeof(MessageStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ErrorMessage_InvalidCommand {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidCommand", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_InvalidRange_AllowZero {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange_AllowZero", resourceCulture);
            }
        }
    }
}
