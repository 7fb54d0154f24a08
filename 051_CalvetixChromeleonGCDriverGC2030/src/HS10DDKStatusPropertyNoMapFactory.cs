/*
 * Builds the fixed set of HS10 headspace status and valve properties for one logical device, with
 * no map.xml entry needed. Create adds a summary status, then number, status, message and
 * wait-time properties for vials 1 to 6, then status, message and wait time for the transport
 * position, and finally three valve on/off properties, 31 entries in creation order. All of them
 * share the stored unique ID and logical device ID and the DDK interface and device passed to
 * Create.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    /// <summary>
    /// UCVerのみ使用するProperty Factory
    /// この中で、Property()を作成する際、map.xmlに記述しなくてもよい。
    /// 固定個生成するものだけ集める。
    /// </summary>
    class HS10DDKStatusPropertyNoMapFactory {
        private string _logicalDeviceID;
        private GCDriverConfig _config;
        Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID _uid;
        public HS10DDKStatusPropertyNoMapFactory(
            Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID uid,
            string logicalID,
            GCDriverConfig config
            ) {
            _config = config;
            _logicalDeviceID = logicalID;
            _uid = uid;
        }



        private void AddToList(ICMSymbol proeprty, List<ICMSymbol> target) {
            if (proeprty == null) { return; }
            target.Add(proeprty);
        }


        /// <summary>
        /// Nothing is cached between calls, so each call builds a fresh set of property objects
        /// against the given device.
        /// </summary>
        public List<ICMSymbol> Create(Dionex.Chromeleon.Symbols.IDevice ddkDevice,
            Dionex.Chromeleon.DDK.IDDK ddkIF) {

            List<ICMSymbol> res = new List<ICMSymbol>();

            var summaryStatus = new HSSStatusTypeProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, "HS10StatusSummary");
            res.Add(summaryStatus);

            // Vial numbers are 1-based and each pass adds four entries, so the loop adds 24; vial
            // 3, for example, fills the 10th to 13th places in the list.
            for (int i = 1; i <= 6; i++) {
                var vialCode = new HSSVialNoProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Vial, i, EHSModelNo.HS10);
                res.Add(vialCode);

                var vialStatus = new HSSVialStatusTypeProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Vial, i, EHSModelNo.HS10);
                res.Add(vialStatus);

                var vialMessage = new HSSVialStatusMessageProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Vial, i, EHSModelNo.HS10);
                res.Add(vialMessage);

                var waitTime = new HSSVialWaitTimeProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Vial, i, EHSModelNo.HS10);
                res.Add(waitTime);
            }

            // The transport position is addressed with index -1 instead of a vial number, and it
            // gets no vial-number property.
            var hssVialCodeStandard = new HSSVialStatusTypeProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Transport, -1, EHSModelNo.HS10);
            res.Add(hssVialCodeStandard);

            var hssVialMessageStandard = new HSSVialStatusMessageProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Transport, -1, EHSModelNo.HS10);
            res.Add(hssVialMessageStandard);

            var hssVialWaitTimeStandard = new HSSVialWaitTimeProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, EHSVialStatusType.Transport, -1, EHSModelNo.HS10);
            res.Add(hssVialWaitTimeStandard);

            var generic = _config.CreateGenericIF(_uid);
            var logger = _config.CreateLogger();

            // str starts null and is passed by reference to the first two valve constructors, so
            // the second one sees whatever the first left in it. The vent valve uses an overload
            // without an event ID or this shared struct, and all three share one generic interface
            // and logger.
            IStruct str = null;
            var propPress = new HSSValveOnOffProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, HSSValveOnOffProperty.EHSValveType.PressureValveSV2, StandardPropertyID.Event2, ref str, generic, logger, EHSModelNo.HS10);
            var propExtr = new HSSValveOnOffProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, HSSValveOnOffProperty.EHSValveType.SwitchingValveV1, StandardPropertyID.Event3, ref str, generic, logger, EHSModelNo.HS10);
            var propPressCH = new HSSValveOnOffProperty(_uid, _logicalDeviceID, ddkIF, ddkDevice, HSSValveOnOffProperty.EHSValveType.VentValveSV1, generic, logger, EHSModelNo.HS10);
            res.Add(propPress);
            res.Add(propExtr);
            res.Add(propPressCH);

            return res;
        }
    }
}
