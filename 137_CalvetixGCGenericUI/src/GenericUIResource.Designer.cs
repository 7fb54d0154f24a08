namespace Calvetix.GCGenericUI {
    /// <summary>
    ///   Strongly typed access to the strings of GenericUIResource.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class GenericUIResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCGenericUI.GenericUIResource", typeof(GenericUIResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   The value is not correct. {0} (the range information)
        /// </summary>
        internal static string Message_ValueIsNotCorrect {
            get {
                return ResourceManager.GetString("Message_ValueIsNotCorrect");
            }
        }
        
        /// <summary>
        ///   Error text of a table cell left empty.
        /// </summary>
        internal static string DataGrid_NullError {
            get {
                return ResourceManager.GetString("DataGrid_NullError");
            }
        }
    }
}
