namespace Calvetix.LCDriver.CBM20A.Oven.Report {
    /// <summary>
    ///   Method report sections: X_Name is the title, X_Member the listed parameters.
    /// </summary>
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Oven.Report.ReportSection", typeof(ReportSection).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
