namespace Calvetix.BELRARO.CBM20A.Analog.Report {
    /// <summary>
    ///   Method report section: its name and members.
    /// </summary>
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Report.ReportSection", typeof(ReportSection).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
