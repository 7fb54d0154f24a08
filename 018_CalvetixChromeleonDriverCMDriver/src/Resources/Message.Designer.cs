namespace Calvetix.ChromeleonDriver.CMDriver.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.CMDriver.Resources.Message", typeof(Message).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ERROR_DuplicateSystemCheck {
            get { return ResourceManager.GetString("ERROR_DuplicateSystemCheck"); }
        }
        
        internal static string ERROR_DuplicateSystemCheckAbort {
            get { return ResourceManager.GetString("ERROR_DuplicateSystemCheckAbort"); }
        }
        
        internal static string ERROR_InstrumentNotReadyForSystemCheck {
            get { return ResourceManager.GetString("ERROR_InstrumentNotReadyForSystemCheck"); }
        }
        
        internal static string ERROR_SystemCheckInMethod {
            get { return ResourceManager.GetString("ERROR_SystemCheckInMethod"); }
        }
        
        internal static string ERROR_SystemCheckIsNotStarted {
            get { return ResourceManager.GetString("ERROR_SystemCheckIsNotStarted"); }
        }
        
        internal static string ERROR_SystemCheckStoppedByError {
            get { return ResourceManager.GetString("ERROR_SystemCheckStoppedByError"); }
        }
    }
}
