namespace SerialNo {
    /// <summary>
    ///   The messages of the serial number reader (MessageResources.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SerialNo.MessageResources", typeof(MessageResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ErrorMsg_FailedToRead {
            get {
                return ResourceManager.GetString("ErrorMsg_FailedToRead");
            }
        }
    }
}
