/*
 * Builds one GCZExpectedTraceSender for each expected-trace entry in the configuration. All of
 * them share the same IMethodUIExpectedTraceSender and are numbered from 1 in list order. The
 * getters build a GCZExpectedTraceDeviceID from a line, injector, detector, heater or flow port.
 * They then return the first sender whose IsThis matches the requested trace type and that ID, or
 * null when none matches. The injector and detector getters run several of these lookups and
 * bundle the results into per-device collections. The list is filled only in the constructor and
 * is read-only afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class GCZExpectedTraceSenderCollection
    {
        /// <summary>
        /// The order follows the configuration's info list; FirstOrDefault returns the earliest
        /// sender when two entries match the same type and ID.
        /// </summary>
        private System.Collections.Generic.List<GCZExpectedTraceSender> _senderList
            = new List<GCZExpectedTraceSender>();


        public GCZExpectedTraceSenderCollection(GCZConfigData configData,
                                                IMethodUIExpectedTraceSender sender)
        {
            System.Collections.Generic.List<GCZExpectedTraceInfo> infoList
                = configData.GetExpectedTraceInfoList();

            // The number is the entry's position counted from 1; three infos get 1, 2 and 3.
            int traceNo = 1;
            foreach (GCZExpectedTraceInfo one in infoList)
            {
                GCZExpectedTraceSender s = new GCZExpectedTraceSender(sender, traceNo, one);
                _senderList.Add(s);
                traceNo += 1;
            }
        }

        public GCZExpectedTraceSender GetOvenTempSender()
        {
            // A default-constructed ID is what the oven trace is matched against; the result is
            // null if the configuration has no such trace.
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID();

            return _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.OvenTemp, id));
        }

        /// <summary>
        /// Eight separate lookups share one ID built from line and injector. Any lookup that finds
        /// nothing passes null into the collection.
        /// </summary>
        public GCZInjExpectedTraceSenderCollection GetInjSender(ELineNo lineNo, Calvetix.TalleDex.GC2Def.InjNo injNo)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(lineNo, injNo);

            GCZExpectedTraceSender tempInj = _senderList.FirstOrDefault(one =>
                one.IsThis(GCZExpectedTraceInfo.ETraceType.InjTemp, id));
            GCZExpectedTraceSender pressInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.CarrierGasFlow, id));
            GCZExpectedTraceSender flowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.CarrierGasPressure, id));
            GCZExpectedTraceSender linerFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.InjLinearVerocity, id));
            GCZExpectedTraceSender sParaPressInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.InjColumnFlow, id));
            GCZExpectedTraceSender splitRatioInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.InjPurgeFlow, id));
            GCZExpectedTraceSender prsSplTotalFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.InjReferenceFlow, id));
            GCZExpectedTraceSender classicPurgeTotalFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.InjSplitRatio, id));


            // The collection takes its senders by position, so the order of these arguments
            // decides which sender fills which slot.
            return new GCZInjExpectedTraceSenderCollection(tempInj, pressInj, flowInj, linerFlowInj,
                                                           sParaPressInj, splitRatioInj, prsSplTotalFlowInj,
                                                           classicPurgeTotalFlowInj);
        }

        /// <summary>
        /// Six lookups share one ID built from line and detector. As with injectors, any type
        /// without a matching trace is passed as null.
        /// </summary>
        public GCZDetExpectedTraceSenderCollection GetDetSender(ELineNo lineNo, Calvetix.TalleDex.GC2Def.DetNo detNo)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(lineNo, detNo);

            GCZExpectedTraceSender tempDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetMakeupFlow, id));
            GCZExpectedTraceSender makeupAirFlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetReferenceFlow, id));
            GCZExpectedTraceSender makeupN2Flow =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetH2Flow, id));
            GCZExpectedTraceSender h2FlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetAirFlow, id));
            GCZExpectedTraceSender totalFlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetDischargeGasFlow, id));
            // Looked up by position: the six detector traces are taken in the order the
            // collection's constructor takes them.
            GCZExpectedTraceSender totalFlowDetHFID =
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.DetEcdGasFlow, id));

            return new GCZDetExpectedTraceSenderCollection(tempDet, makeupAirFlowDet, makeupN2Flow, h2FlowDet,
                                                           totalFlowDet, totalFlowDetHFID);
        }

        public GCZExpectedTraceSender GetAddHeaterSATTemp()
        {
            // The heater port is fixed to SatelliteOven, so this getter serves only that heater.
            GCZExpectedTraceDeviceID id =
                new GCZExpectedTraceDeviceID(Calvetix.TalleDex.GC2Def.HeaterPort.SatelliteOven);

            return
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AddHeaterTemp, id));
        }

        /// <summary>
        /// Differs from GetAdditionalAPCFlow only in the trace type; both build the same ID from
        /// the flow port.
        /// </summary>
        public GCZExpectedTraceSender GetAdditionalAPCPreessure(Calvetix.TalleDex.GC2Def.FlowPort_General flowPort)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(flowPort);

            return
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AddFlowPressure, id));
        }

        public GCZExpectedTraceSender GetAdditionalAPCFlow(Calvetix.TalleDex.GC2Def.FlowPort_General flowPort)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(flowPort);

            return
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AddFlow, id));
        }
    }
}
