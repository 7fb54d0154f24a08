namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    using System.Diagnostics.CodeAnalysis;
    using Calvetix.GCDriver.PluginSupportIF;

    /// <summary>
    /// GCモジュール情報クラス
    /// </summary>
    public class CMGCModuleInfo {
        /// <summary>
        /// モジュール情報
        /// </summary>
        private readonly GCModuleInfo _moduleInfo;

        /// <summary>
        /// デバイス順序NO(複数の同じモジュールを判断するため)
        /// </summary>
        private readonly int _deviceOrder;

        /// <summary>
        /// モジュールＩＤ
        /// </summary>
        private readonly string _moduleID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceOrder">デバイス順序NO</param>
        /// <param name="moduleID">モジュールＩＤ</param>
        /// <param name="moduleInfo">モジュール情報</param>
        public CMGCModuleInfo(int deviceOrder, string moduleID, GCModuleInfo moduleInfo) {
            // Device order tells apart several modules of the same kind, so two instances may
            // share a module ID and differ only here.
            this._deviceOrder = deviceOrder;
            this._moduleID = moduleID;
            // The module info reference is kept as given, with no null check; callers get the same
            // object back from ModuleInfo.
            this._moduleInfo = moduleInfo;
        }

        /// <summary>
        /// デバイス順序NO
        /// </summary>
        public int DeviceOrder {
            get {
                // Fixed at construction; all three fields are readonly, so an instance never
                // changes after it is built.
                return this._deviceOrder;
            }
        }

        /// <summary>
        /// モジュールＩＤ
        /// </summary>
        public string ModuleID {
            get {
                return this._moduleID;
            }
        }

        /// <summary>
        /// モジュール情報
        /// </summary>
        public GCModuleInfo ModuleInfo {
            get {
                return this._moduleInfo;
            }
        }
    }
}
