/*
 * Assembles the complete set of HS-10 symbols for one device by running several factories in a
 * fixed order and appending each factory's results to a single list. The order is the map-driven
 * factory fed by three XML map files, then the command, configuration, method and status
 * factories, then the system-check factory. The returned list therefore follows the order of these
 * calls. A model-number property labelled "HS-10" is created last, and it is not added to the
 * list.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;
    using Calvetix.ChromeleonGCDriver.CMDriverProperty;
    using Calvetix.ChromeleonGCDriver.GC2030.Property;
    using System.Collections.Generic;
    using Calvetix.ChromeleonGCDriver.AbstructConfig;

    /// <summary>
    /// HS用DDKPropertyを作成するクラス
    /// </summary>
    internal class HS10DDKPropertyFactory
    {

        #region Field

        /// <summary>
        /// 設定用ファイル
        /// </summary>
        //--------------------------------------------------------------
        private readonly string CONFIG_PROPERTY_MAP = "HS10ConfigPropertyMap.xml";

        /// <summary>
        /// 設定用ファイル
        /// </summary>
        //--------------------------------------------------------------
        private readonly string METHOD_PROPERTY_MAP = "HS10MethodPropertyMap.xml";

        /// <summary>
        /// 設定用ファイル
        /// </summary>
        //--------------------------------------------------------------
        private readonly string STATUS_PROPERTY_MAP = "HS10StatusPropertyMap.xml";

        /// <summary>
        /// ドライバーのコンフィグ情報
        /// </summary>
        //--------------------------------------------------------------
        private GCDriverConfig _config;

        /// <summary>
        /// ユニークID
        /// </summary>
        //--------------------------------------------------------------
        private UCIFUniqueID _uid;

        #endregion Field

        #region Constructor

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        //--------------------------------------------------------------
        public HS10DDKPropertyFactory(UCIFUniqueID uid, GCDriverConfig config)
        {
            // The logical device ID is not stored here; Create takes it per call and passes it to
            // every factory.
            _config = config;
            _uid = uid;
        }

        #endregion Constructor

        #region Public Method

        /// <summary>
        /// DDKプロパティを作成する関数
        /// </summary>
        /// <param name="ddkDevice">対象デバイス</param>
        /// <param name="ddkIF">対象DDKのIF</param>
        /// <returns></returns>
        //--------------------------------------------------------------
        public List<ICMSymbol> Create(Dionex.Chromeleon.Symbols.IDevice ddkDevice, Dionex.Chromeleon.DDK.IDDK ddkIF, string logicalDeviceID)
        {
            List<ICMSymbol> symbolList = new List<ICMSymbol>();

            // リソースでマッピングで作成する機能のファクトリを作成する
            MapPropertyFactory mapFactory = new MapPropertyFactory(_uid, _config, logicalDeviceID,
               CONFIG_PROPERTY_MAP,
               METHOD_PROPERTY_MAP,
               STATUS_PROPERTY_MAP);

            // リソースのマッピングで作成する機能
            // 作成を行う
            symbolList.AddRange(mapFactory.Create(ddkDevice, ddkIF));

            // 個別コマンドで事項設定作成する機能のファクトリを作成する
            HS10DDKCommandProeprtyNoMapFactory commandFacory
                = new HS10DDKCommandProeprtyNoMapFactory(_uid, logicalDeviceID, _config);

            // 作成を行う
            symbolList.AddRange(commandFacory.Create(ddkDevice, ddkIF));

            // 個別にコンフィグ設定作成する機能のファクトリを作成する
            HS10DDKConfigPropertyNoMapFactory configFactory
                = new HS10DDKConfigPropertyNoMapFactory(_uid, logicalDeviceID, _config);

            // 作成を行う
            symbolList.AddRange(configFactory.Create(ddkDevice, ddkIF));

            // 個別にメソッド設定作成する機能のファクトリを作成する
            HS10DDKMethodProeprtyNoMapFactory methodFacory
                = new HS10DDKMethodProeprtyNoMapFactory(_uid, logicalDeviceID, _config);

            // 作成を行う
            symbolList.AddRange(methodFacory.Create(ddkDevice, ddkIF));

            // 個別にステータス設定作成する機能のファクトリを作成する
            HS10DDKStatusPropertyNoMapFactory statusFactory
                = new HS10DDKStatusPropertyNoMapFactory(_uid, logicalDeviceID, _config);

            // Status symbols are added before the system-check symbols.
            symbolList.AddRange(statusFactory.Create(ddkDevice, ddkIF));



            // 個別に診断機能作成する機能のファクトリを作成する
            HS10DDKSymbolSystemCheckFactory systemCheckFacory
                = new HS10DDKSymbolSystemCheckFactory(_uid, logicalDeviceID, _config, ddkDevice, ddkIF);


            // 作成を行う
            List<ICMSymbol> systemCheckList = systemCheckFacory.CreateSystemCheck();
            symbolList.AddRange(systemCheckList);

            // This is called for its effect on ddkDevice, and nothing it creates goes into
            // symbolList.
            HSSModelNoProperty.CreateHSSModelNoProperty(ddkDevice, ddkIF, "HS-10");

            // The caller receives the symbols from all six factories in the order they ran.
            return symbolList;
        }
        //--------------------------------------------------------------
        #endregion Public Method
    }
}
