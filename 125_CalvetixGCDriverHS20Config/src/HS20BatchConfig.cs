/*
 * Builds the batch-run settings for the headspace sampler (ready checks, their extra wait times,
 * error actions and barcode use) as child data items, then turns them into an `HS20BatchTable`
 * through `CreateEmptyBatchTable`. Both constructors store `_configData` and
 * `_loopOrTrapModeInMethod` before calling `Initialize`, because `Initialize` reads those fields.
 * With no config data the object runs as a library master: every item is built as a constraint
 * widget and the trap items are enabled. With config data, trap availability follows the model
 * type and barcode availability follows the config's barcode flag. `UpdateMetadata` later rebuilds
 * the two trap items and keeps their current values. `Validate`, `CreateChanged` and
 * `GetRelatedIDs` each branch on whether `_configData` is null, so the object keeps the same mode
 * through every copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.PluginSupportIF;

using StructDataAccessor = Calvetix.GCGenericData.StructAccessor.StructDataAccessor<Calvetix.GCDriver.HS20Config.HS20BatchConfig>;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// バッチ設定管理クラス
    /// </summary>
    /// <remarks>
    /// <para>【適用モデル】 : All.</para>
    /// </remarks>
    public class HS20BatchConfig : StructDataBase<HS20BatchConfig>, IMetaDataDependentValidate
    {
        /// <summary> GC準備完了確認ID </summary>
        public static readonly string GC_READY_ID = "GCReady";

        /// <summary> システム準備完了確認ID </summary>
        public static readonly string SYSTEM_READY_ID = "SystemReady";

        /// <summary> トラップ昇温可否ID </summary>
        public static readonly string TRAP_READY_ID = "TrapCoolingReady";

        /// <summary> 圧力プロファイルエラー時の挙動ID </summary>
        public static readonly string PRESSUREPROFILEERRORACTION = "PressureProfileErrorAction";

        /// <summary> GC準備完了確認 </summary>
        public BatchBoolData GCReady { get; private set; }

        /// <summary> GC準備完了待ち延長時間プロパティ </summary>
        public ReadyCheckIntData GCReadyExtendTime { get; private set; }

        /// <summary> システム準備完了確認 </summary>
        public BatchBoolData SystemReady { get; private set; }

        /// <summary> システム準備完了待ち延長時間プロパティ </summary>
        public ReadyCheckIntData SystemReadyExtendTime { get; private set; }

        /// <summary> トラップ昇温可否確認 </summary>
        public TrapBoolData TrapCoolingReady { get; private set; }

        /// <summary> トラップ昇温待ち延長時間プロパティ </summary>
        public TrapReadyExtendData TrapReadyExtendTime { get; private set; }

        /// <summary> 針洗浄確認 </summary>
        public BatchBoolData NeedleCheck { get; private set; }

        /// <summary> 圧力プロファイルエラー時の挙動プロパティ </summary>
        public BatchEnumData PressureProfileErrorAction { get; private set; }

        /// <summary> スキップ回数上限プロパティ </summary>
        public ConfigAllowableNumberOfSkipData SkipTimesThreshold { get; private set; }

        /// <summary> バイアルなし時の挙動プロパティ </summary>
        public BatchEnumData NoVialAction { get; private set; }

        /// <summary> バーコード使用可否プロパティ </summary>
        public BatchBoolData UseBarcode { get; private set; }

        /// <summary> バーコードエラー時の挙動プロパティ </summary>
        public BatchEnumData BarcodeErrorAction { get; private set; }

        /// <summary> バイアル搬出失敗時の挙動プロパティ </summary>
        public BatchEnumData VialCarryOutFailedAction { get; private set; }
        
        /// <summary>
        /// Null only when the id-only constructor was used. Its nullness sets constraint-widget
        /// mode, decides which related values `Validate` passes, and picks the
        /// `CreateChangedWithParams` overload.
        /// </summary>
        private HS20ConfigData _configData;
        /// <summary>
        /// Passed to both trap items. When config data exists, it is the single ID returned by
        /// `GetRelatedIDs`.
        /// </summary>
        private string _loopOrTrapModeInMethod = string.Empty;

        /// <summary>
        /// バッチ設定管理クラスコンストラクタ。
        /// </summary>
        /// <param name="id">メタデータの書式を識別するためのID</param>
        /// <param name="isAvailable">データの利用可否</param>
        /// <param name="isReadOnly">編集可否</param>
        public HS20BatchConfig(string id, bool isAvailable, bool isReadOnly)
            : base(id, ConfigResource.HS20Batchtable, isAvailable, isReadOnly)
        {
            // Assigned before `Initialize` because `Initialize` computes `isConstraintWidget` from
            // `_configData`, not from its parameter.
            _configData = null;
            _loopOrTrapModeInMethod = string.Empty;
            Initialize(null);
        }

        /// <summary>
        /// バッチ設定管理クラスコンストラクタ。
        /// </summary>
        /// <param name="id">メタデータの書式を識別するためのID</param>
        /// <param name="configData">Configデータ</param>
        /// <param name="loopOrTrapModeInMethod">LoopもしくはTrap( ⇒ Loop/Trap in CombinedMethod)</param>
        /// <param name="isAvailable">データの利用可否</param>
        /// <param name="isReadOnly">編集可否</param>
        public HS20BatchConfig(string id, HS20ConfigData configData, string loopOrTrapModeInMethod, bool isAvailable, bool isReadOnly)
            : base(id, ConfigResource.HS20Batchtable, isAvailable, isReadOnly)
        {
            // Same order requirement: `Initialize` also reads `_loopOrTrapModeInMethod` when it
            // builds the trap items.
            _configData = configData;
            _loopOrTrapModeInMethod = loopOrTrapModeInMethod;
            Initialize(configData);
        }

        /// <summary>
        /// 初期化します。
        /// </summary>
        /// <param name="configData">configData</param>
        private void Initialize(HS20ConfigData configData)
        {
            // The optional-settings flags `EnableSkipInError` and `EnableBarcodeReader` gate the
            // availability of several items and the Skip choice for pressure-profile errors.
            var opt = new HS20OptionalSettings();
            var unitStr = new UnitStrings();
            var enumPrv = new ConfigEnumResourceProvider(ConfigResource.ResourceManager);
            // True only when there is no config data, which means the library-master case.
            var isConstraintWidget = _configData == null;

            // Child IDs are the parent ID plus "_" plus a suffix; for example, parent ID "B" gives
            // "B_GCReady". `GCReadyExtendTime` receives this same ID.
            GCReady = new BatchBoolData(GetID() + "_" + GC_READY_ID,
                ConfigResource.GCReady,
                true,
                IsAvailable(), IsReadonly(),
                ConfigResource.BoolCheck,
                ConfigResource.BoolNotCheck,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // The value is in minutes: default 10, with 1 and 60 as the bounds passed here.
            // `CreateEmptyBatchTable` multiplies it by 60 before storing it in the table.
            GCReadyExtendTime = new ReadyCheckIntData(
                GetID() + "_" + "GCReadyExtendTime",
                ConfigResource.GCReadyExtendTime,
                10, unitStr.Get(UnitStrings.Eid.Unit_min), 1, 60, 1,
                IsAvailable(), IsReadonly(),
                GetID() + "_" + GC_READY_ID,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Same shape as `GCReady`. Its ID is handed to `SystemReadyExtendTime` below.
            SystemReady = new BatchBoolData(GetID() + "_" + SYSTEM_READY_ID,
                ConfigResource.SystemReady,
                true,
                IsAvailable(), IsReadonly(),
                ConfigResource.BoolCheck,
                ConfigResource.BoolNotCheck,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Same minute item as `GCReadyExtendTime`, but with a default of 45.
            SystemReadyExtendTime = new ReadyCheckIntData(GetID() + "_" + "SystemReadyExtendTime",
                ConfigResource.SystemReadyExtendTime,
                45, unitStr.Get(UnitStrings.Eid.Unit_min), 1, 60, 1,
                IsAvailable(), IsReadonly(),
                GetID() + "_" + SYSTEM_READY_ID,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // With config data, only a Trap model enables the trap items. Without config data the
            // library master gets the trap version, so they are enabled.
            var isTrapEnable = false;
            if (configData != null)
            {
                var modelInfo = configData.ModelType.GetEnumValue<HS20InstType>();
                if (modelInfo == HS20InstType.Trap)
                {
                    isTrapEnable = true;
                }
            }
            else
            {
                // ライブラリマスタであれば、HS20T 版を取得
                isTrapEnable = true;
            }
            // Available only when `isTrapEnable` and the parent's own availability are both true.
            // The method's loop/trap mode string is passed in as well.
            TrapCoolingReady = new TrapBoolData(GetID() + "_" + TRAP_READY_ID,
                ConfigResource.TrapCoolingReady,
                true,
                isTrapEnable && IsAvailable(), IsReadonly(),
                ConfigResource.BoolCheck,
                ConfigResource.BoolNotCheck,
                _loopOrTrapModeInMethod,
                isConstraintWidget);

            // Linked to the `TrapCoolingReady` ID and gated exactly like it. The default of 10
            // minutes becomes 600 seconds in the batch table.
            TrapReadyExtendTime = new TrapReadyExtendData(GetID() + "_" + "TrapReadyExtendTime",
                ConfigResource.TrapReadyExtendTime,
                10, unitStr.Get(UnitStrings.Eid.Unit_min), 1, 60, 1,
                isTrapEnable && IsAvailable(), IsReadonly(),
                _loopOrTrapModeInMethod,
                GetID() + "_" + TRAP_READY_ID,
                isConstraintWidget);

            NeedleCheck = new BatchBoolData(GetID() + "_" + "NeedleCheck",
                ConfigResource.NeedleCheck,
                true,
                IsAvailable(), IsReadonly(),
                ConfigResource.BoolCheck,
                ConfigResource.BoolNotCheck,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Defaults to Continue. Its choices come from
            // `CreatePressureProfileActionNamedStrings`, so Skip is offered only when
            // `EnableSkipInError` is set.
            PressureProfileErrorAction = new BatchEnumData(GetID() + "_" + "PressureProfileErrorAction",
                ConfigResource.PressureProfileErrorAction,
                HS20BatchTable.PressProfileFailedActions.Continue.ToString(),
                CreatePressureProfileActionNamedStrings(opt),
                IsAvailable(), IsReadonly(),
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Gets the pressure-profile action's ID through `PRESSUREPROFILEERRORACTION`.
            // Available only with `EnableSkipInError`. It has no unit string, a default of 100,
            // and bounds 1 to 1000.
            SkipTimesThreshold = new ConfigAllowableNumberOfSkipData(GetID() + "_SkipTimesThreshold",
                ConfigResource.SkipTimesThreshold,
                100, string.Empty, 1, 1000, 1,
                (opt.EnableSkipInError && IsAvailable()),
                IsReadonly(),
                GetID() + "_" + PRESSUREPROFILEERRORACTION,
                isConstraintWidget);

            // Choices are taken from the `VialNotFoundActions` enum type through `enumPrv`.
            // Defaults to Skip and is available only with `EnableSkipInError`.
            NoVialAction = new BatchEnumData(GetID() + "_" + "NoVialAction",
                ConfigResource.NoVialAction,
                HS20BatchTable.VialNotFoundActions.Skip.ToString(),
                typeof(HS20BatchTable.VialNotFoundActions),
                enumPrv,
                opt.EnableSkipInError && IsAvailable(), IsReadonly(),
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Without config data, barcode items start out enabled. With config data, the config's
            // `EnabledBarcode` flag decides.
            var isEnableBarcode = true;
            if (configData != null)
            {
                isEnableBarcode = configData.EnabledBarcode.GetBoolValue();
            }
            // Defaults to false and is available only when the config flag, the reader option and
            // the parent's availability are all true.
            UseBarcode = new BatchBoolData(GetID() + "_" + "UseBarCode",
                ConfigResource.UseBarcode,
                false,
                (isEnableBarcode && opt.EnableBarcodeReader && IsAvailable()), IsReadonly(),
                ConfigResource.BoolUse,
                ConfigResource.BoolNoUse,
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // With the reader option off, the value is explicitly set to false, so `ModeBCRCtrl`
            // in the batch table comes out false.
            if (!opt.EnableBarcodeReader)
            {
                UseBarcode.UpdateByBoolValue(false);
            }

            // Defaults to Stop and uses the same three-way availability gate as `UseBarcode`.
            BarcodeErrorAction = new BatchEnumData(GetID() + "_" + "BarcodeErrorAction",
                ConfigResource.BarcodeErrorAction,
                HS20BatchTable.BarcodeReadFailedActions.Stop.ToString(),
                typeof(HS20BatchTable.BarcodeReadFailedActions),
                enumPrv,
                isEnableBarcode && opt.EnableBarcodeReader && IsAvailable(), IsReadonly(),
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);

            // Defaults to Abort and is available only with `EnableSkipInError`.
            VialCarryOutFailedAction = new BatchEnumData(GetID() + "_" + "VialCarryOutFailedAction",
                ConfigResource.VialCarryOutFailedAction,
                HS20BatchTable.VialCarryOutFailedActions.Abort.ToString(),
                typeof(HS20BatchTable.VialCarryOutFailedActions),
                enumPrv,
                opt.EnableSkipInError && IsAvailable(), IsReadonly(),
                isConstraintWidget,
                HS20ConfigData.ENABLE_OVERLAP_INJECTION);
        }
        
        /// <summary>
        /// メタデータを更新する.
        /// </summary>
        internal void UpdateMetadata(bool isTrapAvailable)
        {
            // Replaces both trap items with new instances whose availability follows
            // `isTrapAvailable`. Each old value is read first and passed into the new instance, so
            // the user's setting survives the swap.
            var unitStr = new UnitStrings();
            var isConstraintWidget = _configData == null;

            // Must be read before the property is reassigned on the next line, or the new item
            // would lose the current check state.
            var tmpBool = TrapCoolingReady.GetBoolValue();
            TrapCoolingReady = new TrapBoolData(
                GetID() + "_" + TRAP_READY_ID,
                ConfigResource.TrapCoolingReady, 
                true,
                (isTrapAvailable && IsAvailable()), IsReadonly(),
                ConfigResource.BoolCheck,
                ConfigResource.BoolNotCheck,
                tmpBool,
                _loopOrTrapModeInMethod,
                isConstraintWidget);
            // Captured for the same reason. The new extend-time item is built with this value
            // instead of losing it to the default of 10.
            var currentExtendTime = TrapReadyExtendTime.GetIntValue();
            TrapReadyExtendTime = new TrapReadyExtendData(
                GetID() + "_TrapReadyExtendTime",
                ConfigResource.TrapReadyExtendTime,
                10, unitStr.Get(UnitStrings.Eid.Unit_min), 1, 60, 1,
                (isTrapAvailable && IsAvailable()), IsReadonly(),
                currentExtendTime,
                _loopOrTrapModeInMethod,
                GetID() + "_" + TRAP_READY_ID,
                isConstraintWidget);
        }

        /// <summary>
        /// 圧力プロファイルエラー時の挙動選択肢リストを作成する
        /// </summary>
        /// <param name="optionalSettings"></param>
        /// <returns></returns>
        private List<INamedString> CreatePressureProfileActionNamedStrings(HS20OptionalSettings optionalSettings)
        {
            // The list order is Abort, Continue, then Skip only if enabled, so without the option
            // there are exactly two choices.
            List<INamedString> ret = new List<INamedString>();
            ret.Add(new NamedString(
                    HS20BatchTable.PressProfileFailedActions.Abort.ToString(),
                    ConfigResource.PressProfileFailedActions_Abort));

            ret.Add(new NamedString(
                    HS20BatchTable.PressProfileFailedActions.Continue.ToString(),
                    ConfigResource.PressProfileFailedActions_Continue));

            if (optionalSettings.EnableSkipInError)
            {
                ret.Add(
                    new NamedString(
                        HS20BatchTable.PressProfileFailedActions.Skip.ToString(),
                        ConfigResource.PressProfileFailedActions_Skip));
            }

            return ret;
        }

        /// <summary>
        /// 指定したデータを検証する。
        /// </summary>
        /// <param name="value">検証するデータ</param>
        /// <returns>適切ならtrue</returns>
        public override IValidationResult Validate(IValueAbstruct value)
        {
            // The struct accessor runs the actual validation. This method only chooses which
            // related values to pass to it.
            var accessor = GetAccessor() as StructDataAccessor;

            // A library master validates with no related values. Otherwise the current `GCReady`,
            // `SystemReady` and `TrapCoolingReady` values are supplied.
            if (_configData == null)
            {
                return accessor.Validate(this, value, new List<IValueAbstruct>());
            }
            else
            {
                return accessor.Validate(this, value, new List<IValueAbstruct>()
                {
                    GCReady.GetValue(),
                    SystemReady.GetValue(),
                    TrapCoolingReady.GetValue(),
                });
            }
        }

        /// <summary>
        /// 空のバッチテーブル情報を作成する
        /// </summary>
        /// <returns>空のバッチテーブル情報</returns>
        public HS20BatchTable CreateEmptyBatchTable()
        {
            // Copies the current item values into a new table after clearing it.
            HS20BatchTable ret = new HS20BatchTable();

            // The table is cleared before fields are set, so any field not assigned here keeps its
            // cleared value.
            ret.ClearPreProcess();

            ret.ExecGCReadyCheck = GCReady.GetBoolValue() ? HS20BatchTable.CheckActions.Check : HS20BatchTable.CheckActions.NotCheck;
            // Converts minutes to seconds: 10 gives 600 and 60 gives 3600. `Convert.ToUInt16`
            // throws `OverflowException` for results below 0 or above 65535.
            ret.GCReadyCheckExtendTime = Convert.ToUInt16(GCReadyExtendTime.GetIntValue() * 60);

            ret.ExecSystemReadyCheck = SystemReady.GetBoolValue() ? HS20BatchTable.CheckActions.Check : HS20BatchTable.CheckActions.NotCheck;
            // The default of 45 minutes is stored as 2700 seconds.
            ret.HSSReadyCheckExtendTime = Convert.ToUInt16(SystemReadyExtendTime.GetIntValue() * 60);

            ret.ExecTrapReadyCheck = TrapCoolingReady.GetBoolValue() ? HS20BatchTable.CheckActions.Check : HS20BatchTable.CheckActions.NotCheck;
            // The trap extend time is converted even when the trap items are unavailable, so the
            // table still receives their stored value.
            ret.TrapReadyCheckExtendTime = Convert.ToUInt16(TrapReadyExtendTime.GetIntValue() * 60);

            ret.ExecPressCheckAtNeedleFlush = NeedleCheck.GetBoolValue() ? HS20BatchTable.CheckActions.Check : HS20BatchTable.CheckActions.NotCheck;

            ret.ActPressProfileFailed = PressureProfileErrorAction.GetEnumValue<HS20BatchTable.PressProfileFailedActions>();
            // Unlike the extend times, this value is a count and is not scaled.
            ret.MaxVialSkipCount = Convert.ToUInt16(SkipTimesThreshold.GetIntValue());

            ret.ActVialNotFound = NoVialAction.GetEnumValue<HS20BatchTable.VialNotFoundActions>();

            // The flag is copied straight across; it is forced to false when the barcode reader
            // option is off.
            ret.ModeBCRCtrl = UseBarcode.GetBoolValue();

            ret.ActBCRReadFailed = BarcodeErrorAction.GetEnumValue<HS20BatchTable.BarcodeReadFailedActions>();

            ret.ActVialCarryOutFailed = VialCarryOutFailedAction.GetEnumValue<HS20BatchTable.VialCarryOutFailedActions>();

            return ret;
        }

        /// <summary>
        /// 指定データの値で自身のインスタンスを生成して返却する
        /// </summary>
        /// <param name="value">生成情報として参照する値</param>
        /// <returns>自身の.</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Uses the overload that matches the original constructor, so the changed copy keeps
            // library-master or config-backed mode.
            if (_configData == null)
            {
                return CreateChangedWithParams(value, GetID(), IsAvailable(), IsReadonly());
            }
            else
            {
                return CreateChangedWithParams(value, GetID(), _configData, _loopOrTrapModeInMethod, IsAvailable(), IsReadonly());
            }
        }

        /// <summary>
        /// 関連IDを取得する
        /// </summary>
        /// <returns>関連のあるIDリスト</returns>
        public List<string> GetRelatedIDs()
        {
            // With config data, the loop/trap mode ID is the only related ID; otherwise the list
            // is empty.
            if (_configData == null)
            {
              return new List<string>();
            }
            else
            {
              return new List<string>() { _loopOrTrapModeInMethod };
            }
        }

        /// <summary>
        /// 指定したデータを関連する値と共に検証する。
        /// </summary>
        /// <param name="relatedValues">関連する値の情報</param>
        /// <param name="value">検証するデータ</param>
        /// <returns>適切ならtrue</returns>
        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            var accessor = GetAccessor() as StructDataAccessor;
            // This object's three check values come first, followed by the caller's values in
            // their given order.
            var newRelatedValues = new List<IValueAbstruct>()
            {
                GCReady.GetValue(),
                SystemReady.GetValue(),
                TrapCoolingReady.GetValue(),
            };
            relatedValues.ForEach(one =>
            {
                newRelatedValues.Add(one);
            });
            return accessor.Validate(this, value, newRelatedValues);
        }

        /// <summary>
        /// 関連する値のリストから有効か否かを評価して値を返す
        /// </summary>
        /// <param name="relatedValues">関連する値の情報</param>
        /// <returns>有効な場合:True, 無効な場合:False</returns>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            // `relatedValues` is ignored here; enablement depends only on this object's own
            // availability.
            return IsAvailable();
        }
    }
}
