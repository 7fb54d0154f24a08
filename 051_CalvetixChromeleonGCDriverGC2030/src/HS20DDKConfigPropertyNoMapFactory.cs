/*
 * Creates HS-20 configuration properties that are not produced from a property map. Each property
 * is read-only and built by a property creator. A leak-test threshold and a needle-test threshold
 * are each backed by a value or a percent resource key, chosen by their own type setting. When
 * overlap injection is enabled, the batch readiness properties are added, including two
 * trap-cooling ones for the "Trap" model. As in the HS-10 factory, AddToList drops null results
 * and unusable resources give an empty list.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;
    using Calvetix.ChromeleonGCDriver.CMDriverProperty;
    using Calvetix.ChromeleonGCDriver.GC2030.Property;
    using Calvetix.ChromeleonGCDriver.PropertyConverter;
    using Calvetix.ChromeleonGCDriver.PropertyValidator;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using System.Collections.Generic;
    using Calvetix.ChromeleonGCDriver.AbstructConfig;

    /// <summary>
    /// HS-20のDDKPropertyを作成するクラス
    /// </summary>
    internal class HS20DDKConfigPropertyNoMapFactory
    {
        #region Field

        //--------------------------------------------------------------
        private string _logicalDeviceID;
        private GCDriverConfig _config;
        private UCIFUniqueID _uid;

        //--------------------------------------------------------------
        #endregion Field

        #region Constructor

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public HS20DDKConfigPropertyNoMapFactory(UCIFUniqueID uid, string logicalID, GCDriverConfig config)
        {
            // Only the stored values are used; the creator and its helpers are rebuilt inside each
            // Create call.
            _config = config;
            _logicalDeviceID = logicalID;
            _uid = uid;
        }

        #endregion Constructor

        #region Private Method

        //--------------------------------------------------------------
        private void AddToList(ICMSymbol proeprty, List<ICMSymbol> target)
        {
            // A null from the creator is skipped rather than added, so the list never carries null
            // entries.
            if (proeprty == null)
            {
                return;
            }

            target.Add(proeprty);
        }
        //--------------------------------------------------------------
        #endregion Private Method

        #region Public Method

        /// <summary>
        /// DDKプロパティを作成します
        /// </summary>
        /// <param name="ddkDevice">DDKデバイス</param>
        /// <returns>作成したCMDriverのデバイスプロパティ</returns>
        //--------------------------------------------------------------
        public List<ICMSymbol> Create(Dionex.Chromeleon.Symbols.IDevice ddkDevice, Dionex.Chromeleon.DDK.IDDK ddkIF)
        {
            List<ICMSymbol> propertyList = new List<ICMSymbol>();

            // 戻り値で返されてきているのは、全てUC版コンフィグデータクラスで
            // 引数でデバイス種別を識別できるようにしています
            IUCResourceDescriptions resource = _config.CreateConfigResources(_uid) as IUCResourceDescriptions;
            // The as cast gives null both for resources of another type and when none are
            // returned, and either case gives an empty list.
            if (resource == null)
            {
                return new List<ICMSymbol>();
            }

            // The type factory uses the default ValueResourceProvider, not the GC-specific one.
            DDKPropertyTypeFactory typeFactory = new DDKPropertyTypeFactory(ddkIF, new ValueResourceProvider());
            PropertyHelpList helpList = new PropertyHelpList(_uid);
            UCResourceValue value = new UCResourceValue(resource);
            CMPropertyCreator creator = new CMPropertyCreator(_logicalDeviceID, _uid, typeFactory, helpList, resource);

            // The type setting decides which resource key backs the single "LeakTestThreshold"
            // property.
            var leakThreshold = value.GetPrimitiveValue<string>("PressThresholdType");

            // When the type setting is missing, no leak threshold property is created at all.
            if (leakThreshold.Key)
            {
                // Only the exact string "Value" selects PressThresholdValue; any other value,
                // including "value" in lower case or null, selects PressThresholdPercent.
                string resourceKeyName = leakThreshold.Value == "Value" ? "PressThresholdValue" : "PressThresholdPercent";

                var symbol19 = creator.CreateReadOnly(
                    resourceKeyName,
                    "LeakTestThreshold",
                    ddkDevice);

                AddToList(symbol19, propertyList);
            }

            var needleThreshold = value.GetPrimitiveValue<string>("NeedleThresholdType");

            if (needleThreshold.Key)
            {
                // This uses the same rule as the leak threshold: "Value" gives
                // NeedleThresholdValue, and anything else gives NeedleThresholdPercent.
                string resourceKeyName = needleThreshold.Value == "Value" ? "NeedleThresholdValue" : "NeedleThresholdPercent";

                var symbol25 = creator.CreateReadOnly(
                    resourceKeyName,
                    "NeedleTestThreshold",
                    ddkDevice);

                AddToList(symbol25, propertyList);
            }

            var overlapInject = value.GetPrimitiveValue<bool>("EnableOverlapInjection");

            // The whole batch group below depends on this flag being found and true; otherwise at
            // most the two threshold properties are returned.
            if (overlapInject.Key && overlapInject.Value == true)
            {
                var symbol20 = creator.CreateReadOnly(
                    "HS20BatchConfig_GCReady",
                    "GCReadyCheck",
                    ddkDevice);
                AddToList(symbol20, propertyList);

                var symbol21 = creator.CreateReadOnly(
                    "HS20BatchConfig_GCReadyExtendTime",
                    "GCReadyLimit",
                    ddkDevice);
                AddToList(symbol21, propertyList);

                var symbol22 = creator.CreateReadOnly(
                    "HS20BatchConfig_SystemReady",
                    "SystemReadyCheck",
                    ddkDevice);
                AddToList(symbol22, propertyList);

                var symbol23 = creator.CreateReadOnly(
                    "HS20BatchConfig_SystemReadyExtendTime",
                    "SystemReadyLimit",
                    ddkDevice);
                AddToList(symbol23, propertyList);

                // ModelType is read only when overlap injection is on, because the trap properties
                // are only used inside this branch.
                var modelType = value.GetPrimitiveValue<string>("ModelType");

                // The match is exact and case-sensitive; for any other model, or a missing
                // setting, the two trap-cooling properties are left out.
                if (modelType.Key && modelType.Value == "Trap")
                {
                    var symbol26 = creator.CreateReadOnly(
                        "HS20BatchConfig_TrapCoolingReady",
                        "TrapCoolingReadyCheck",
                        ddkDevice);
                    AddToList(symbol26, propertyList);

                    var symbol27 = creator.CreateReadOnly(
                        "HS20BatchConfig_TrapReadyExtendTime",
                        "TrapCoolingReadyLimit",
                        ddkDevice);
                    AddToList(symbol27, propertyList);
                }

                // The needle check and error-action properties are added after the optional trap
                // ones. With "Trap", the batch part of the list is therefore GCReady,
                // GCReadyLimit, SystemReady, SystemReadyLimit, the two trap properties,
                // NeedleCheck and then LeakCheckErrorAction.
                var symbol24 = creator.CreateReadOnly(
                    "HS20BatchConfig_NeedleCheck",
                    "NeedleCheck",
                    ddkDevice);
                AddToList(symbol24, propertyList);

                var symbol29 = creator.CreateReadOnly(
                    "HS20BatchConfig_PressureProfileErrorAction",
                    "LeakCheckErrorAction",
                    ddkDevice);
                AddToList(symbol29, propertyList);
            }

            // With every setting present, the list holds up to ten properties: two thresholds and
            // eight batch properties.
            return propertyList;
        }

        //--------------------------------------------------------------
        #endregion Public Method
    }
}
