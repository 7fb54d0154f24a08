/*
 * Holds two rise-rate check settings: an on/off integer threshold for oven temperature tracing and
 * a threshold item for injector mode INJ2. The constructor stores three related data IDs and then
 * calls Initialize(), which reads those IDs to build both items. CreateChanged passes the same IDs
 * on, so the changed copy is built with the same dependencies.
 */
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// 上昇率チェック設定
    /// </summary>
    public class GCCRGSystemCheckSettings : StructDataBase<GCCRGSystemCheckSettings>
    {
        /// <summary>
        /// 上昇率チェック設定ID
        /// </summary>
        public static readonly string DATA_ID = "CRGSystemCheckSettings";

        /// <summary>
        /// 温度トレース用しきい値
        /// </summary>
        public OnOffIntData OvenCRGThreshold { get; private set; }

        /// <summary>
        /// 注入口モードINJ2用しきい値
        /// </summary>
        public Inj2CRGUsedThresholdData Inj2CRGThreshold { get; private set; }

        // 温度トレース用しきい値有効データID
        private string _enableOvenCRGDataID = string.Empty;

        // 注入口モードINJ2名称データID
        private string _inj2NameDataID = string.Empty;

        // 注入口モードINJ2用しきい値有効データID
        private string _enableINJ2CRGDataID = string.Empty;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="isReadOnly">読み取り専用かどうか。</param>
        /// <param name="enableOvenCRGDataID">温度トレース用しきい値有効データID</param>
        /// <param name="inj2NameDataID">注入口モードINJ2名称データID</param>
        /// <param name="enableINJ2CRGDataID">注入口モードINJ2用しきい値有効データID</param>
        public GCCRGSystemCheckSettings(bool isReadOnly, string enableOvenCRGDataID, string inj2NameDataID, string enableINJ2CRGDataID)
            : base(DATA_ID, ConfigResource.CRGSystemCheckSettings, true, isReadOnly)
        {
            // These three IDs must be set before Initialize() runs, because Initialize() reads all
            // three when it builds the items.
            _enableOvenCRGDataID = enableOvenCRGDataID;
            _inj2NameDataID = inj2NameDataID;
            _enableINJ2CRGDataID = enableINJ2CRGDataID;
            Initialize();
        }

        /// <summary>
        /// 初期化処理。
        /// </summary>
        public void Initialize()
        {
            PropertyNameGetter propertyName = new PropertyNameGetter();
            UnitStrings unit = new UnitStrings();

            // Ties the oven threshold's on/off state to the data item whose ID is
            // _enableOvenCRGDataID.
            BoolOnOffCondition ovenCRGCondition = new BoolOnOffCondition(_enableOvenCRGDataID, true);
            // The arguments 100, 0, 9999 and 1 give the default value, the lower and upper limits
            // and the step, in the unit from Unit_C_min.
            OvenCRGThreshold = new OnOffIntData(propertyName.GetName(() => OvenCRGThreshold),
                                                ConfigResource.CRGSystemCheckSettingsColumnOven, 100,
                                                unit.Get(UnitStrings.Eid.Unit_C_min),
                                                0, 9999, 1, true, IsReadonly(), ovenCRGCondition);

            // The INJ2 item gets both the enable ID and the INJ2 name ID. Its behavior for those
            // IDs is defined inside Inj2CRGUsedThresholdData.
            Inj2CRGThreshold = new Inj2CRGUsedThresholdData(propertyName.GetName(() => Inj2CRGThreshold), IsReadonly(), _enableINJ2CRGDataID, _inj2NameDataID);
        }

        /// <summary>
        /// 指定の値で書き換えたメタデータを作成する。
        /// </summary>
        /// <param name="value">代入する値。</param>
        /// <returns>値を書き換えたメタデータ。</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy gets the current read-only flag and the three stored IDs, so its items are
            // rebuilt with the same conditions before the value is applied.
            return CreateChangedWithParams(value, IsReadonly(), _enableOvenCRGDataID, _inj2NameDataID, _enableINJ2CRGDataID);
        }
    }
}
