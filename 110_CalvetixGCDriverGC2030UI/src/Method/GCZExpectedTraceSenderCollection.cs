using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Builds one sender per expected-trace entry from the config data and hands out the ones
    /// matching a trace type and device.
    /// </summary>
    public class GCZExpectedTraceSenderCollection
    {
        private System.Collections.Generic.List<GCZExpectedTraceSender> _senderList
            = new List<GCZExpectedTraceSender>();


        public GCZExpectedTraceSenderCollection(GCZConfigData configData,
                                                IMethodUIExpectedTraceSender sender)
        {
            System.Collections.Generic.List<GCZExpectedTraceInfo> infoList
                = configData.GetExpectedTraceInfoList();

            // Trace numbers start at 1 and follow the order of the info list, so reordering that
            // list renumbers every sender.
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
            // The oven has no line or port, so the default device ID is the key; a null result
            // means no oven trace is configured.
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID();

            return _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.OvenTempTrace, id));
        }

        public GCZInjExpectedTraceSenderCollection GetInjSender(ELineNo lineNo, Calvetix.TalleDex.GC2Def.InjNo injNo)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(lineNo, injNo);

            // Each lookup takes the first sender that matches both type and device. A missing
            // trace gives null, and the collection below is built with that null in its place.
            GCZExpectedTraceSender tempInj = _senderList.FirstOrDefault(one =>
                one.IsThis(GCZExpectedTraceInfo.ETraceType.TempInjTrace, id));
            GCZExpectedTraceSender pressInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.PressInjTrace, id));
            GCZExpectedTraceSender flowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.FlowInjTrace, id));
            GCZExpectedTraceSender linerFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.LinerFlowInjTrace, id));
            GCZExpectedTraceSender sParaPressInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.SParaPressInjTrace, id));
            GCZExpectedTraceSender splitRatioInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.SplitRatioInjTrace, id));
            GCZExpectedTraceSender prsSplTotalFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.PrsSplTotalFlowTrace, id));
            GCZExpectedTraceSender classicPurgeTotalFlowInj =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.ClassicPurgeTotalFlowTrace, id));


            // The argument order must match the constructor's parameters, because every argument
            // has the same type and a swap would still compile.
            return new GCZInjExpectedTraceSenderCollection(tempInj, pressInj, flowInj, linerFlowInj,
                                                           sParaPressInj, splitRatioInj, prsSplTotalFlowInj,
                                                           classicPurgeTotalFlowInj);
        }

        public GCZDetExpectedTraceSenderCollection GetDetSender(ELineNo lineNo, Calvetix.TalleDex.GC2Def.DetNo detNo)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(lineNo, detNo);

            GCZExpectedTraceSender tempDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.TempDetTrace, id));
            GCZExpectedTraceSender makeupAirFlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.MakeupAirFlowTrace, id));
            GCZExpectedTraceSender makeupN2Flow =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.MakeupN2FlowTrace, id));
            GCZExpectedTraceSender h2FlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.H2FlowTrace, id));
            GCZExpectedTraceSender totalFlowDet =
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.TotalFlowTrace, id));
            // This one looks up TotalFlowWithOutMakeupTrace, which is a different trace type from
            // the total flow above.
            GCZExpectedTraceSender totalFlowDetHFID =
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.TotalFlowWithOutMakeupTrace, id));

            return new GCZDetExpectedTraceSenderCollection(tempDet, makeupAirFlowDet, makeupN2Flow, h2FlowDet,
                                                           totalFlowDet, totalFlowDetHFID);
        }

        public GCZExpectedTraceSender GetAddHeaterSATTemp()
        {
            // Only AdditionalHeater1 is looked up, so any other heater port never gets a sender
            // here.
            GCZExpectedTraceDeviceID id =
                new GCZExpectedTraceDeviceID(Calvetix.TalleDex.GC2Def.HeaterPort.AdditionalHeater1);

            return
                _senderList.FirstOrDefault(one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AdditionalSATTempTrace, id));
        }

        public GCZExpectedTraceSender GetAdditionalAPCPreessure(Calvetix.TalleDex.GC2Def.FlowPort_General flowPort)
        {
            // Pressure and flow use the same port ID and differ only in trace type, so both can be
            // found for one port.
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(flowPort);

            return
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AdditionalAPCPressureTrace, id));
        }

        public GCZExpectedTraceSender GetAdditionalAPCFlow(Calvetix.TalleDex.GC2Def.FlowPort_General flowPort)
        {
            GCZExpectedTraceDeviceID id = new GCZExpectedTraceDeviceID(flowPort);

            return
                _senderList.FirstOrDefault(
                    one => one.IsThis(GCZExpectedTraceInfo.ETraceType.AdditionalAPCFlowTrace, id));
        }
    }
}
