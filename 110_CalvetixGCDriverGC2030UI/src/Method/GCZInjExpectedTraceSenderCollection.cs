/*
 * Bundles eight GCZExpectedTraceSender instances for injection-related traces into one object that
 * is filled once through the constructor and then only read through per-trace getters. No code in
 * the class reassigns the fields, so each getter returns the same instance for the object's
 * lifetime.
 */
namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class GCZInjExpectedTraceSenderCollection
    {
        /// <summary>
        /// Each field is written only in the constructor and no setter exists, so replacing a
        /// sender means building a new collection.
        /// </summary>
        private GCZExpectedTraceSender _injTemp;
        private GCZExpectedTraceSender _injCarrierGasFlow;
        private GCZExpectedTraceSender _carrierGasPressure;
        private GCZExpectedTraceSender _injLinearVerocity;
        private GCZExpectedTraceSender _injColumnFlow;
        private GCZExpectedTraceSender _injPurgeFlow;
        private GCZExpectedTraceSender _injReferenceFlow;
        private GCZExpectedTraceSender _injSplitRatio;

        /// <summary>
        /// Arguments are stored unchecked, so a null argument is kept and later returned as null by
        /// its getter. All eight parameters share one type, so a swapped pair still compiles;
        /// callers must keep this exact order.
        /// </summary>
        public GCZInjExpectedTraceSenderCollection(GCZExpectedTraceSender injTemp, 
                                                   GCZExpectedTraceSender injCarrierGasFlow, 
                                                   GCZExpectedTraceSender carrierGasPressure, 
                                                   GCZExpectedTraceSender injLinearVerocity, 
                                                   GCZExpectedTraceSender injColumnFlow, 
                                                   GCZExpectedTraceSender injPurgeFlow,
                                                   GCZExpectedTraceSender injReferenceFlow,
                                                   GCZExpectedTraceSender injSplitRatio)
        {
            this._injTemp = injTemp;
            this._injCarrierGasFlow = injCarrierGasFlow;
            this._carrierGasPressure = carrierGasPressure;
            this._injLinearVerocity = injLinearVerocity;
            this._injColumnFlow = injColumnFlow;
            this._injPurgeFlow = injPurgeFlow;
            this._injReferenceFlow = injReferenceFlow;
            this._injSplitRatio = injSplitRatio;
        }
    
        /// <summary>
        /// Returns the stored reference itself, so any change made through it is seen by every
        /// other holder of this collection.
        /// </summary>
        public GCZExpectedTraceSender GetInjTemp()
        {
            return this._injTemp;
        }

        public GCZExpectedTraceSender GetInjCarrierGasFlow()
        {
            return this._injCarrierGasFlow;
        }

        public GCZExpectedTraceSender GetCarrierGasPressure()
        {
            return this._carrierGasPressure;
        }

        public GCZExpectedTraceSender GetInjLinearVerocity()
        {
            return this._injLinearVerocity;
        }

        public GCZExpectedTraceSender GetInjColumnFlow()
        {
            return this._injColumnFlow;
        }

        public GCZExpectedTraceSender GetInjPurgeFlow()
        {
            return this._injPurgeFlow;
        }

        public GCZExpectedTraceSender GetInjReferenceFlow()
        {
            return this._injReferenceFlow;
        }

        public GCZExpectedTraceSender GetInjSplitRatio()
        {
            return this._injSplitRatio;
        }
    }
}
