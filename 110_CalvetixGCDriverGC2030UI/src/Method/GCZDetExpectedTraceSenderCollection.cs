/*
 * Holds six GCZExpectedTraceSender values, one for each detector flow, and hands each one back
 * through its own getter. All six are fixed by the constructor because the class has no setters.
 * All parameters share one type, so the caller must pass them in the declared order; swapping two
 * arguments still compiles.
 */
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// VirtualExpectedTraceに向けて投げる情報を保持しておくクラス
    /// </summary>
    public class GCZDetExpectedTraceSenderCollection
    {
        /// <summary>
        /// Assigned only in the constructor and read only by the matching getter.
        /// </summary>
        private GCZExpectedTraceSender _detMakeupFlow;
        private GCZExpectedTraceSender _detReferenceFlow;
        private GCZExpectedTraceSender _detH2Flow;
        private GCZExpectedTraceSender _detAirFlow;
        private GCZExpectedTraceSender _detDischargeGasFlow;
        private GCZExpectedTraceSender _detEcdGasFlow;

        /// <summary>
        /// VirtualExpectedTraceに向けて投げる情報を保持しておくクラス
        /// </summary>
        public GCZDetExpectedTraceSenderCollection(
            GCZExpectedTraceSender detMakeupFlow, 
            GCZExpectedTraceSender detReferenceFlow, 
            GCZExpectedTraceSender detH2Flow, 
            GCZExpectedTraceSender detAirFlow, 
            GCZExpectedTraceSender detDischargeGasFlow, 
            GCZExpectedTraceSender detEcdGasFlow)
        {
            // Each argument is stored as passed with no check, so a null argument comes back
            // unchanged from its getter.
            this._detMakeupFlow = detMakeupFlow;
            this._detReferenceFlow = detReferenceFlow;
            this._detH2Flow = detH2Flow;
            this._detAirFlow = detAirFlow;
            this._detDischargeGasFlow = detDischargeGasFlow;
            this._detEcdGasFlow = detEcdGasFlow;
        }

        /// <summary>
        /// Each getter returns its field without changing it, so repeated calls give the same
        /// value.
        /// </summary>
        public GCZExpectedTraceSender GetDetMakeupFlow()
        {
            return this._detMakeupFlow;
        }

        public GCZExpectedTraceSender GetDetReferenceFlow()
        {
            return this._detReferenceFlow;
        }

        public GCZExpectedTraceSender GetDetH2Flow()
        {
            return this._detH2Flow;
        }

        public GCZExpectedTraceSender GetDetAirFlow()
        {
            return this._detAirFlow;
        }

        public GCZExpectedTraceSender GetDetDischargeGasFlow()
        {
            return this._detDischargeGasFlow;
        }

        public GCZExpectedTraceSender GetDetEcdGasFlow()
        {
            return this._detEcdGasFlow;
        }
    }
}
