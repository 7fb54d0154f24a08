/*
 * Holds one pump module's identity and connection details, with its solenoid-valve and
 * system-check sub-settings. The public Valve_ and SystemCheck_ properties read and write through
 * to the nested objects, which exposes their values flat on this class. The two integer-typed
 * setters accept only values inside the enum range and leave the current value otherwise. Clone
 * goes through a protected copy constructor that also clones the nested objects.
 */
using System;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュールの設定情報を保持するクラス
    /// </summary>
    [Serializable]
    public class ModuleConfigData : ICloneable
    {
        #region プロパティ

        /// <summary>
        /// モジュールモデルタイプ
        /// </summary>
        public EnumPumpType Model { get; set; }

        /// <summary>
        /// モジュールモデル名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// モジュールモデル略称
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// 接続モジュールポート情報
        /// </summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>
        /// 接続モジュールポート情報名
        /// </summary>
        internal string ModulePortName { get { return ModulePort.ToString(); } }

        /// <summary>
        /// 接続モジュールポート番号 (0:A - 3:D、範囲外の値は無視)
        /// </summary>
        internal int ModulePortNumber
        {
            get { return (int)ModulePort; }
            set
            {
                // Out-of-range numbers are ignored without any error. For example, 4 or -1 leave
                // the current port unchanged.
                if (0 <= value && value <= 3)
                    ModulePort = (EnumModulePort)value;
            }
        }

        /// <summary>
        /// モジュールシリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// モジュールROMバージョン
        /// </summary>
        public string ROMVersion { get; set; }

        /// <summary>
        /// ホールドされたUnitID
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// フローチャネルバルブID (EnumFcvType の値、範囲外の値は無視)
        /// </summary>
        public int FlowChannelValveType
        {
            get { return (int)FlowChannelValve; }
            set
            {
                // Values below 0 or above FcvType2 are dropped, keeping the previous valve type.
                if (0 <= value && value <= (int)EnumFcvType.FcvType2)
                    FlowChannelValve = (EnumFcvType)value;
            }
        }

        /// <summary>
        /// フローチャネルバルブ種別
        /// </summary>
        internal EnumFcvType FlowChannelValve { get; set; }

        /// <summary>
        /// ソレノイドバルブ設置有無
        /// </summary>
        public bool ValveInstalled { get; set; }

        /// <summary>
        /// ソレノイドバルブ
        /// </summary>
        internal SolenoidValveConfig ValveConfig { get; set; }

        /// <summary>
        /// ソレノイドバルブモデル
        /// </summary>
        public EnumSolenoidValveModel Valve_Model
        {
            // The Valve_ pass-throughs rely on ValveConfig being non-null. The constructors always
            // set it.
            get { return ValveConfig.Model; }
            set { ValveConfig.Model = value; }
        }

        /// <summary>
        /// ソレノイドバルブシリアル
        /// </summary>
        public string Valve_SerialNumber
        {
            get { return ValveConfig.SerialNumber; }
            set { ValveConfig.SerialNumber = value; }
        }

        /// <summary>
        /// ソレノイドバルブユニットID
        /// </summary>
        public string Valve_UnitID
        {
            get { return ValveConfig.UnitID; }
            set { ValveConfig.UnitID = value; }
        }

        /// <summary>
        /// ソレノイドバルブ混合有無
        /// </summary>
        public bool Valve_MobilePhaseMixingEnabled
        {
            get { return ValveConfig.MobilePhaseMixingEnabled; }
            set { ValveConfig.MobilePhaseMixingEnabled = value; }
        }

        /// <summary>
        /// SystemCheck情報
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>
        /// 送液総量
        /// </summary>
        public int SystemCheck_TotalDeliveredVolume
        {
            // Like the valve pass-throughs, this relies on SystemCheckConfig, which both
            // constructors set.
            get { return SystemCheckConfig.TotalDeliveredVolume; }
            set { SystemCheckConfig.TotalDeliveredVolume = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ModuleConfigData()
        {
            // Both nested objects are created up front, so the pass-through properties work on a
            // new instance.
            ValveConfig = new SolenoidValveConfig();
            SystemCheckConfig = new SystemCheckData();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        protected ModuleConfigData(ModuleConfigData obj)
        {
            Model = obj.Model;
            ModelName = obj.ModelName;
            ModelShortName = obj.ModelShortName;
            // The backing enum properties are copied directly, so no range check applies here.
            ModulePort = obj.ModulePort;
            SerialNumber = obj.SerialNumber;
            ROMVersion = obj.ROMVersion;
            UnitID = obj.UnitID;
            FlowChannelValve = obj.FlowChannelValve;
            ValveInstalled = obj.ValveInstalled;
            // Each nested object is assigned the result of its own Clone instead of the source's
            // reference. Editing the copy's valve or system-check values therefore goes through a
            // separate object.
            ValveConfig = (SolenoidValveConfig)obj.ValveConfig.Clone();
            SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
        }

        #endregion

        #region ICloneable メンバ

        public object Clone()
        {
            return new ModuleConfigData(this);
        }

        #endregion
    }
}
