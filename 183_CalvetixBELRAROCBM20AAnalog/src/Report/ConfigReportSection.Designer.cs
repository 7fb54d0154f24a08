namespace Calvetix.BELRARO.CBM20A.Analog.Report {
    /// <summary>
    ///   Configuration report section: its name and members.
    /// </summary>
    internal class ConfigReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
