namespace Calvetix.LCDriver.CBM20A.Analog.Resources {
    /// <summary>
    ///   Report texts of property values (property ID + "_" + value).
    /// </summary>
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Analog.Resources.NamedValues", typeof(NamedValues).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
