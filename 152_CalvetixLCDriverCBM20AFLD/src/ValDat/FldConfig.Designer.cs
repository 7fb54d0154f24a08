namespace Calvetix.LCDriver.CBM20A.FLD.ValDat {
    /// <summary>
    ///   プロパティ記述文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class FldConfig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.FLD.ValDat.FldConfig", typeof(FldConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
