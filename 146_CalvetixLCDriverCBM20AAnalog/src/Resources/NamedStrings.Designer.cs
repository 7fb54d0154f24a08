namespace Calvetix.LCDriver.CBM20A.Analog.Resources {
    /// <summary>
    ///   Display names of the analog properties (DESC_ + property ID).
    /// </summary>
    internal class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Analog.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
