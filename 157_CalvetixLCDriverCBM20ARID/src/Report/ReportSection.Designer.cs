namespace Calvetix.LCDriver.CBM20A.RID.Report {
    /// <summary>
    ///   Method report sections: name and members.
    /// </summary>
    internal class ReportSection {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Report.ReportSection", typeof(ReportSection).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
