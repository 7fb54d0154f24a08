namespace Calvetix.LCDriver.CBM20A.FLD.AuditTrail {
    /// <summary>
    ///   波長の監査証跡の見出し・名前を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class AuditTrailTemplate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.FLD.AuditTrail.AuditTrailTemplate", typeof(AuditTrailTemplate).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Rename_EmissionWavelength {
            get { return ResourceManager.GetString("Rename_EmissionWavelength"); }
        }
        
        internal static string Rename_ExcitationWavelength {
            get { return ResourceManager.GetString("Rename_ExcitationWavelength"); }
        }
    }
}
