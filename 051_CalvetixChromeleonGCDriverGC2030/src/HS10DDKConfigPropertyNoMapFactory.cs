/*
 * Creates HS-10 configuration properties that are not produced from a property map. Create reads
 * the driver config resources and returns an empty list if they are not resource descriptions.
 * Otherwise it builds a property creator and, only when overlap injection is enabled, adds three
 * read-only batch readiness properties. AddToList drops any null result from the creator, so the
 * returned list holds no null entries.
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
    /// HS-10のDDKPropertyを作成するクラス
    /// </summary>
    internal class HS10DDKConfigPropertyNoMapFactory
    {
        #region Field

        //--------------------------------------------------------------
        private CMPropertyId _id;
        private string _logicalDeviceID;
        private GCDriverConfig _config;
        private UCIFUniqueID _uid;

        //--------------------------------------------------------------
        #endregion Field

        #region Constructor

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public HS10DDKConfigPropertyNoMapFactory(UCIFUniqueID uid, string logicalID, GCDriverConfig config)
        {
            // Only the stored values are used; the creation objects are built fresh inside each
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
            // A null from the creator is skipped rather than added, so callers can AddRange the
            // result without null checks.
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
            // The as cast gives null both when the resources are of another type and when none are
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

            // The result is used as a pair: Key must be true before Value is trusted.
            var overlapInject = value.GetPrimitiveValue<bool>("EnableOverlapInjection");

            // A missing setting or a value of false means no properties are created and the list
            // comes back empty.
            if (overlapInject.Key && overlapInject.Value == true)
            {
                // Each call pairs an HS-10 batch config resource key with a property name, and
                // each result is passed through AddToList.
                var symbol20 = creator.CreateReadOnly(
                    "HS10BatchConfig_GCReady",
                    "GCReadyCheck",
                    ddkDevice);
                AddToList(symbol20, propertyList);

                var symbol21 = creator.CreateReadOnly(
                    "HS10BatchConfig_GCReadyExtendTime",
                    "GCReadyLimit",
                    ddkDevice);
                AddToList(symbol21, propertyList);

                var symbol22 = creator.CreateReadOnly(
                    "HS10BatchConfig_SystemReady",
                    "SystemReadyCheck",
                    ddkDevice);
                AddToList(symbol22, propertyList);
            }

            return propertyList;


        }

        //--------------------------------------------------------------
        #endregion Public Method
    }
}
