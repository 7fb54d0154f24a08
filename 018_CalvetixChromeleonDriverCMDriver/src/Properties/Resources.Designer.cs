namespace Calvetix.ChromeleonDriver.CMDriver.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.CMDriver.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string DefaultFalseLabel {
            get { return ResourceManager.GetString("DefaultFalseLabel"); }
        }
        
        internal static string DefaultTrueLabel {
            get { return ResourceManager.GetString("DefaultTrueLabel"); }
        }
        
        internal static string UnitMin {
            get { return ResourceManager.GetString("UnitMin"); }
        }
        
        internal static string UnitPersent {
            get { return ResourceManager.GetString("UnitPersent"); }
        }
    }
}
