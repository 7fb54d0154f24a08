/*
 * Builds the full list of DDK symbols for an HS-20 device by running several factories in turn and
 * joining what each returns. The map-driven factory is given the three XML map names held in the
 * fields. The remaining factories build symbols that do not come from those maps, and all of them
 * share the same UID, config and logical device ID. Last, a model-number property is set up
 * directly on the DDK device and interface, outside the returned list.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    /// <summary>
    /// MapファイルからSymbolを作成するFactory.
    /// </summary>
    internal class HS20DDKPropertyFactory {

        private GCDriverConfig _config;
        private UCIFUniqueID _uid;

        /// <summary>
        /// These are file names only; MapPropertyFactory receives them and decides how they are
        /// found and read.
        /// </summary>
        private readonly string CONFIG_PROPERTY_MAP = "HS20ConfigPropertyMap.xml";
        private readonly string METHOD_PROPERTY_MAP = "HS20MethodPropertyMap.xml";
        private readonly string STATUS_PROPERTY_MAP = "HS20StatusPropertyMap.xml";

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="uid">UID.</param>
        /// <param name="config">設定値.</param>
        public HS20DDKPropertyFactory(UCIFUniqueID uid, GCDriverConfig config) {
            _config = config;
            _uid = uid;
        }

        /// <summary>
        /// Map情報からSymbollを作成する.
        /// </summary>
        /// <param name="ddkDevice">DDK Device.</param>
        /// <param name="ddkIF">DDK IF.</param>
        /// <param name="logicalDeviceID">LogicalDeviceID.</param>
        /// <returns>取得できたSymbol.</returns>
        public List<ICMSymbol> Create(IDevice ddkDevice, IDDK ddkIF, string logicalDeviceID) {
            List<ICMSymbol> retSymbolList = new List<ICMSymbol>();

            // Mapを基に生成される分.
            MapPropertyFactory propMapFactory = new MapPropertyFactory(_uid, _config, logicalDeviceID, CONFIG_PROPERTY_MAP, METHOD_PROPERTY_MAP, STATUS_PROPERTY_MAP);
            // Map-based symbols come first in the list, and the order of the AddRange calls fixes
            // the order callers see.
            retSymbolList.AddRange(propMapFactory.Create(ddkDevice, ddkIF));

            // Mapベースではないものを取得.
            HS20DDKCommandProeprtyNoMapFactory command = new HS20DDKCommandProeprtyNoMapFactory(_uid, logicalDeviceID, _config);
            retSymbolList.AddRange(command.Create(ddkDevice, ddkIF));
            HS20DDKConfigPropertyNoMapFactory config = new HS20DDKConfigPropertyNoMapFactory(_uid, logicalDeviceID, _config);
            retSymbolList.AddRange(config.Create(ddkDevice, ddkIF));
            HS20DDKMethodProeprtyNoMapFactory method = new HS20DDKMethodProeprtyNoMapFactory(_uid, logicalDeviceID, _config);
            retSymbolList.AddRange(method.Create(ddkDevice, ddkIF));
            HS20DDKStatusPropertyNoMapFactory status = new HS20DDKStatusPropertyNoMapFactory(_uid, logicalDeviceID, _config);
            retSymbolList.AddRange(status.Create(ddkDevice, ddkIF));
            HS20DDKSymbolSystemCheckFactory sysCheck = new HS20DDKSymbolSystemCheckFactory(_uid, logicalDeviceID, _config, ddkDevice, ddkIF);
            // Unlike the factories above, the system-check factory takes the DDK device and
            // interface in its constructor rather than in the create call.
            retSymbolList.AddRange(sysCheck.CreateSystemCheck());

            // Its result is not added to the list; this call works on ddkDevice and ddkIF
            // directly, using the fixed model string.
            HSSModelNoProperty.CreateHSSModelNoProperty(ddkDevice, ddkIF, "HS-20");

            return retSymbolList;
        }
    }
}
