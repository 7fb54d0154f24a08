namespace Calvetix.ChromeleonDriver.CMMethodUI {
    /// <summary>
    ///   Strongly typed resource class for the method editor's messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.CMMethodUI.MessageResource", typeof(MessageResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Title and description of data blocks that have no formatted form.
        /// </summary>
        internal static string Uncorresponding {
            get {
                return ResourceManager.GetString("Uncorresponding", resourceCulture);
            }
        }
    }
}
