/*
 * Builds an ExpectedTrace, a series of (time, value) points, for one kind of trace of a GC method.
 * The kinds cover oven, injector and heater temperature, carrier, column, purge, reference and
 * detector gas flows, APC flow and pressure, linear velocity and split ratio. Create picks the
 * method part by trace type and device ID through GetLineInjMethod, GetDetMethod or GetAPCMethod,
 * then hands its program to a Set...Program builder. Most builders share one scheme: the first
 * element gives the start value, and each later element ramps from the previous value at its rate,
 * timed by GetDeltaStartTime, then holds. A missing part or an unavailable or empty program yields
 * an empty trace.
 */
using System;
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method {
    public class GCZExpectedTraceFactory {
        /// <summary>
        /// Method data shared by every builder; heater, oven and APC traces read it directly, and
        /// the pressure builders pass it to the display value creator.
        /// </summary>
        private GCZMethodData _methodData;

        /// <summary>
        /// Rates whose magnitude is below this count as zero, so the change becomes an instant step
        /// with no ramp time.
        /// </summary>
        private readonly decimal RATE_EPSILON = 0.000001M;
        /// <summary>
        /// A hold time at or below this adds no separate end-of-hold point.
        /// </summary>
        private readonly float HOLDTIME_EPSILON = 0.000001f;
        /// <summary>
        /// Offset placed before each split ratio change, so the trace shows a near-vertical step
        /// instead of a slope.
        /// </summary>
        private readonly double TIME_EPSILONE = 0.0001;
        public GCZExpectedTraceFactory(GCZMethodData methodData) {
            _methodData = methodData;
        }

        /// <summary>
        /// Trace types not listed in the switch fall through and return the empty trace created
        /// here.
        /// </summary>
        public ExpectedTrace Create(GCZExpectedTraceInfo gczExpectedTraceInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            InjMethod injMethod = null;
            DetMethod detMethod = null;
            APCMethod apcMethod = null;
            switch (gczExpectedTraceInfo.TraceType) {
                case GCZExpectedTraceInfo.ETraceType.OvenTemp: // Oven
                    expectedTrace = this.SetOvenTempProgram();
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjTemp: // Inj
                    expectedTrace = this.SetInjTempProgram(gczExpectedTraceInfo);
                    break;
                case GCZExpectedTraceInfo.ETraceType.CarrierGasFlow: // Inj
                    injMethod = this.GetLineInjMethod(gczExpectedTraceInfo);
                    if (injMethod != null) {
                        // Carrier flow is traced only in Flow mode, from the total flow program;
                        // any other mode gives an empty trace.
                        expectedTrace = injMethod.CarrierGas.FlowCtrlMode.GetEnumValue() == CARCtrlMode.Flow ? this.SetFlowProgram(injMethod.TotalFlowPGM) : new ExpectedTrace();
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.CarrierGasPressure: // Inj
                    expectedTrace = this.SetCarrierGasPressProgram(gczExpectedTraceInfo);
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjLinearVerocity: // Inj
                    expectedTrace = this.SetLinearVerocityProgram(gczExpectedTraceInfo);
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjColumnFlow: // Inj
                    injMethod = this.GetLineInjMethod(gczExpectedTraceInfo);
                    if (injMethod != null) {
                        // Column flow is traced only in ColmnFlow mode, from the column flow
                        // program.
                        expectedTrace = injMethod.CarrierGas.FlowCtrlMode.GetEnumValue() == CARCtrlMode.ColmnFlow ? this.SetFlowProgram(injMethod.ColumnFlowPGM) : new ExpectedTrace();
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjPurgeFlow: // Inj
                    injMethod = this.GetLineInjMethod(gczExpectedTraceInfo);
                    if (injMethod != null) {
                        expectedTrace = this.SetFlowProgram(injMethod.PurgeFlowPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjReferenceFlow: // Inj
                    injMethod = this.GetLineInjMethod(gczExpectedTraceInfo);
                    if (injMethod != null) {
                        expectedTrace = this.SetFlowProgram(injMethod.RefGasFlowPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.InjSplitRatio:  //Inj
                    expectedTrace = this.SetSplitRatioProgram(gczExpectedTraceInfo);
                    break;
                case GCZExpectedTraceInfo.ETraceType.DetMakeupFlow:  //Det
                // Makeup flow and ECD gas flow both read the detector's makeup program.
                case GCZExpectedTraceInfo.ETraceType.DetEcdGasFlow: //Det
                    detMethod = this.GetDetMethod(gczExpectedTraceInfo);
                    if (detMethod != null) {
                        expectedTrace = this.SetFlowProgram(detMethod.MakeupPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.DetReferenceFlow:  //Det
                    detMethod = this.GetDetMethod(gczExpectedTraceInfo);
                    if (detMethod != null) {
                        expectedTrace = this.SetFlowProgram(detMethod.RefGasPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.DetH2Flow:  //Det
                    detMethod = this.GetDetMethod(gczExpectedTraceInfo);
                    if (detMethod != null) {
                        expectedTrace = this.SetFlowProgram(detMethod.H2PGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.DetAirFlow: //Det
                    detMethod = this.GetDetMethod(gczExpectedTraceInfo);
                    if (detMethod != null) {
                        expectedTrace = this.SetFlowProgram(detMethod.AirPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.DetDischargeGasFlow: // ECD
                    detMethod = this.GetDetMethod(gczExpectedTraceInfo);
                    if (detMethod != null) {
                        expectedTrace = this.SetFlowProgram(detMethod.DischGasPGM);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.AddHeaterTemp: //Heater
                    // The heater trace is built only when SATTemp is available; otherwise the
                    // empty trace stays.
                    if (this._methodData.HeatersMethod.SATTemp.IsAvailable()) {
                        expectedTrace = this.SetHeaterTempProgram(gczExpectedTraceInfo);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.AddFlowPressure: //apc
                    apcMethod = this.GetAPCMethod(gczExpectedTraceInfo);
                    if (apcMethod != null) {
                        expectedTrace = this.SetPressureProgram(apcMethod.PressureProgram);
                    }
                    break;
                case GCZExpectedTraceInfo.ETraceType.AddFlow: //apc
                    apcMethod = this.GetAPCMethod(gczExpectedTraceInfo);
                    if (apcMethod != null) {
                        expectedTrace = this.SetFlowProgram(apcMethod.FlowProgram);
                    }
                    break;
            }
            return expectedTrace;
        }


        /// <summary>
        /// Reads the heater program held in the method data; the trace info argument is not used.
        /// Points follow the shared ramp-and-hold scheme.
        /// </summary>
        private ExpectedTrace SetHeaterTempProgram(GCZExpectedTraceInfo traceInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();

            if (!this._methodData.HeatersMethod.HeaterTempProgram.IsAvailable()
                || this._methodData.HeatersMethod.HeaterTempProgram.Elements.Count() <= 0) { return expectedTrace; }
            HeaterTempProgram pgm = this._methodData.HeatersMethod.HeaterTempProgram;

            double time = 0;
            double TempVal = pgm.Elements.GetElement(0).Temp.GetDoubleValue();

            expectedTrace.Add(time, TempVal);

            double HoldTimePreVal = pgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (HoldTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(HoldTimePreVal, TempVal);
            //２つ目の温度設定からウチ
            for (int i = 1; i < pgm.Elements.Count(); i++) {
                TempProgramElement ele = pgm.Elements.GetElement(i);
                if (ele == null) { break; }
                // The ramp starts when the previous hold ends and lasts (new value - previous
                // value) / rate.
                double deltaStartTime = GetDeltaStartTime(ele.Rate.GetDoubleValue(), ele.Temp.GetDoubleValue(), TempVal);
                time = HoldTimePreVal + deltaStartTime;
                // HoldTimePreVal now marks the end of this element's hold and becomes the start of
                // the next ramp.
                HoldTimePreVal = time + ele.HoldTime.GetDoubleValue();
                TempVal = ele.Temp.GetDoubleValue();

                expectedTrace.Add(time, TempVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(HoldTimePreVal, TempVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Builds a step trace: at time 0 the carrier split ratio, then for each program element
        /// the previous ratio just before its time and the new ratio at its time. Element times are
        /// used as absolute times, not as offsets. With a ratio of 20 and one element at time 1.0
        /// with ratio 50, the points are (0, 20), (0.9999, 20) and (1, 50). An available program
        /// with no elements gives only the first point.
        /// </summary>
        private ExpectedTrace SetSplitRatioProgram(GCZExpectedTraceInfo traceInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            InjMethod injMethod = this.GetLineInjMethod(traceInfo);
            if (injMethod == null || !injMethod.Advanced.SPLProgram.IsAvailable()) { return expectedTrace; }
            var pgm = injMethod.Advanced.SPLProgram;
            var preRatio = injMethod.CarrierGas.SplitRatio.GetDoubleValue();
            var preVal = preRatio;

            expectedTrace.Add(0, preRatio);

            // OfType skips any element that is not a SplitRatioProgramElement.
            foreach (var ele in pgm.Elements.OfType<SplitRatioProgramElement>()) {
                // Holds the previous ratio until just before the change.
                expectedTrace.Add(ele.Time.GetDoubleValue() - TIME_EPSILONE, preVal);
                expectedTrace.Add(ele.Time.GetDoubleValue(), ele.Rate.GetDoubleValue());
                preVal = ele.Rate.GetDoubleValue();
            }

            return expectedTrace;
        }

        private ExpectedTrace SetLinearVerocityProgram(GCZExpectedTraceInfo traceInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            InjMethod injMethod = this.GetLineInjMethod(traceInfo);
            // Linear velocity is traced only when the injector runs in LinerVel mode and has at
            // least one program element.
            if (injMethod == null || !injMethod.LVelocityPGM.IsAvailable() ||
                injMethod.LVelocityPGM.Elements.Count() <= 0 ||
                injMethod.CarrierGas.FlowCtrlMode.GetEnumValue() != CARCtrlMode.LinerVel) {
                return expectedTrace;
            }
            ParameterProgram<LinearVelocityProgramElement> pgm = injMethod.LVelocityPGM;

            double time = 0;
            double velocityVal = pgm.Elements.GetElement(0).Velocity.GetDoubleValue();

            expectedTrace.Add(time, velocityVal);

            double holdTimePreVal = pgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (holdTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(holdTimePreVal, velocityVal);

            for (int i = 1; i < pgm.Elements.Count(); i++) {
                LinearVelocityProgramElement ele = pgm.Elements.GetElement(i);
                if (ele == null) { break; }
                double deltaStartTime = GetDeltaStartTime(ele.Rate.GetDoubleValue(), ele.Velocity.GetDoubleValue(), velocityVal);
                time = holdTimePreVal + deltaStartTime;
                holdTimePreVal = time + ele.HoldTime.GetDoubleValue();
                velocityVal = ele.Velocity.GetDoubleValue();

                expectedTrace.Add(time, velocityVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(holdTimePreVal, velocityVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Rates and pressures go through PressPgmDisplayValueCreator, built from the elements'
        /// entry metadata and the method data, before any timing math.
        /// </summary>
        private ExpectedTrace SetPressureProgram(ParameterProgramRange<PressProgramElement> pressPgm) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            if (!pressPgm.IsAvailable() || pressPgm.Count() <= 0) { return expectedTrace; }

            PressPgmDisplayValueCreator pgmDispCreator = new PressPgmDisplayValueCreator(pressPgm.Elements.GetEntryMetaData(), _methodData);
            double time = 0;
            double pressVal = pgmDispCreator.Create(pressPgm.Elements.GetElement(0).Press);

            expectedTrace.Add(time, pressVal);

            double holdTimePreVal = pressPgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (holdTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(holdTimePreVal, pressVal);

            for (int i = 1; i < pressPgm.Elements.Count(); i++) {
                PressProgramElement ele = pressPgm.Elements.GetElement(i);
                if (ele == null) { break; }

                // Rate and pressure are converted by the same creator, so GetDeltaStartTime
                // divides values in matching units.
                double rate = pgmDispCreator.Create(ele.Rate);
                double press = pgmDispCreator.Create(ele.Press);

                double deltaStartTime = GetDeltaStartTime(rate, press, pressVal);
                time = holdTimePreVal + deltaStartTime;
                holdTimePreVal = time + ele.HoldTime.GetDoubleValue();
                pressVal = press;

                expectedTrace.Add(time, pressVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(holdTimePreVal, pressVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Shared by every flow trace: injector total, column, purge and reference flow, detector
        /// gases and APC flow.
        /// </summary>
        private ExpectedTrace SetFlowProgram(ParameterProgram<FlowProgramElement> flowPgm) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            if (!flowPgm.IsAvailable() || flowPgm.Elements.Count() <= 0) { return expectedTrace; }

            double time = 0;
            double flowVal = flowPgm.Elements.GetElement(0).Flow.GetDoubleValue();

            expectedTrace.Add(time, flowVal);

            double holdTimePreVal = flowPgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            // A first hold of 0 adds no second point, so the next ramp starts from time 0.
            if (holdTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(holdTimePreVal, flowVal);

            for (int i = 1; i < flowPgm.Elements.Count(); i++) {
                FlowProgramElement ele = flowPgm.Elements.GetElement(i);
                if (ele == null) { break; }
                double deltaStartTime = GetDeltaStartTime(ele.Rate.GetDoubleValue(), ele.Flow.GetDoubleValue(), flowVal);
                time = holdTimePreVal + deltaStartTime;
                holdTimePreVal = time + ele.HoldTime.GetDoubleValue();
                flowVal = ele.Flow.GetDoubleValue();

                expectedTrace.Add(time, flowVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(holdTimePreVal, flowVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Carrier pressure is traced only in Press mode and with at least one program element; the
        /// steps match SetPressureProgram.
        /// </summary>
        private ExpectedTrace SetCarrierGasPressProgram(GCZExpectedTraceInfo expectedInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            InjMethod injMethod = this.GetLineInjMethod(expectedInfo);

            if (injMethod == null || !injMethod.PressPGM.IsAvailable()
                || injMethod.PressPGM.Elements.Count() <= 0 || injMethod.CarrierGas.FlowCtrlMode.GetEnumValue() != CARCtrlMode.Press) {
                return expectedTrace;
            }
            PressPgmDisplayValueCreator pgmDispCreator = new PressPgmDisplayValueCreator(injMethod.PressPGM.Elements.GetEntryMetaData(), this._methodData);

            double time = 0;
            double pressVal = pgmDispCreator.Create(injMethod.PressPGM.Elements.GetElement(0).Press);

            expectedTrace.Add(time, pressVal);

            double holdTimePreVal = injMethod.PressPGM.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (holdTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(holdTimePreVal, pressVal);

            for (int i = 1; i < injMethod.PressPGM.Elements.Count(); i++) {
                PressProgramElement ele = injMethod.PressPGM.Elements.GetElement(i);
                if (ele == null) { break; }

                double rate = pgmDispCreator.Create(ele.Rate);
                double press = pgmDispCreator.Create(ele.Press);

                double deltaStartTime = GetDeltaStartTime(rate, press, pressVal);
                time = holdTimePreVal + deltaStartTime;
                holdTimePreVal = time + ele.HoldTime.GetDoubleValue();
                pressVal = press;

                expectedTrace.Add(time, pressVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(holdTimePreVal, pressVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Uses the temperature program of the injector on the requested line.
        /// </summary>
        private ExpectedTrace SetInjTempProgram(GCZExpectedTraceInfo expectedInfo) {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            InjMethod injMethod = this.GetLineInjMethod(expectedInfo);


            if (injMethod == null || !injMethod.TempPGM.IsAvailable()
                || injMethod.TempPGM.Elements.Count() <= 0) { return expectedTrace; }
            ParameterProgram<TempProgramElement> pgm = injMethod.TempPGM;

            double time = 0;
            double TempVal = pgm.Elements.GetElement(0).Temp.GetDoubleValue();

            expectedTrace.Add(time, TempVal);

            double HoldTimePreVal = pgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (HoldTimePreVal > HOLDTIME_EPSILON)
                expectedTrace.Add(HoldTimePreVal, TempVal);
            //２つ目の温度設定からウチ
            for (int i = 1; i < pgm.Elements.Count(); i++) {
                TempProgramElement ele = pgm.Elements.GetElement(i);
                if (ele == null) { break; }
                double deltaStartTime = GetDeltaStartTime(ele.Rate.GetDoubleValue(), ele.Temp.GetDoubleValue(), TempVal);
                time = HoldTimePreVal + deltaStartTime;
                HoldTimePreVal = time + ele.HoldTime.GetDoubleValue();
                TempVal = ele.Temp.GetDoubleValue();

                expectedTrace.Add(time, TempVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(HoldTimePreVal, TempVal);
            }
            return expectedTrace;
        }

        /// <summary>
        /// Worked example: elements (50, hold 2) and (rate 10, 150, hold 5) give (0, 50) and (2,
        /// 50). The ramp takes (150 - 50) / 10 = 10, giving (12, 150), and the hold ends at (17,
        /// 150).
        /// </summary>
        private ExpectedTrace SetOvenTempProgram() {
            ExpectedTrace expectedTrace = new ExpectedTrace();
            OvenTempProgram pgm = this._methodData.OvenMethod.TempProgram;
            if (!pgm.IsAvailable() || pgm.Elements.Count() <= 0) { return expectedTrace; }

            double time = 0;
            double TempVal = pgm.Elements.GetElement(0).Temp.GetDoubleValue();

            expectedTrace.Add(time, TempVal);

            // Temp2PreT carries the time at which the previous hold ends.
            double Temp2PreT = pgm.Elements.GetElement(0).HoldTime.GetDoubleValue();
            if (Temp2PreT > HOLDTIME_EPSILON)
                expectedTrace.Add(Temp2PreT, TempVal);

            for (int i = 1; i < pgm.Elements.Count(); i++) {
                OvenTempProgramElement ele = pgm.Elements.GetElement(i);
                // A null element stops the walk, so no later elements are added.
                if (ele == null) { break; }
                double deltaStartTime = GetDeltaStartTime(ele.Rate.GetDoubleValue(), ele.Temp.GetDoubleValue(), TempVal);
                time = Temp2PreT + deltaStartTime;
                Temp2PreT = time + ele.HoldTime.GetDoubleValue();
                TempVal = ele.Temp.GetDoubleValue();

                expectedTrace.Add(time, TempVal);
                if (ele.HoldTime.GetDoubleValue() > HOLDTIME_EPSILON)
                    expectedTrace.Add(Temp2PreT, TempVal);

            }
            return expectedTrace;
        }

        private APCMethod GetAPCMethod(GCZExpectedTraceInfo expectedInfo) {
            // Takes the first APC method whose flow port matches the device's APC port; with no
            // match the result is null.
            var apcMethod = _methodData.APCsMethod.OfType<APCMethod>().Where(n => n.GetApcFlowPort() == expectedInfo.DeviceID.APCPort).FirstOrDefault();
            return apcMethod;
        }


        private DetMethod GetDetMethod(GCZExpectedTraceInfo expectedInfo) {
            DetMethod detMethod = null;
            // Any port other than Det1 to Det4 leaves the result null, and Create then keeps an
            // empty trace.
            switch (expectedInfo.DeviceID.DetPort) {
                case DetNo.Det1:
                    detMethod = this._methodData.DetsMethod.Det1Method;
                    break;
                case DetNo.Det2:
                    detMethod = this._methodData.DetsMethod.Det2Method;
                    break;
                case DetNo.Det3:
                    detMethod = this._methodData.DetsMethod.Det3Method;
                    break;
                case DetNo.Det4:
                    detMethod = this._methodData.DetsMethod.Det4Method;
                    break;
            }
            return detMethod;
        }

        private InjMethod GetLineInjMethod(GCZExpectedTraceInfo expectedInfo) {
            ELineNo ln = expectedInfo.DeviceID.LineNo;
            InjMethod injMethod = null;
            // Inj1 is checked first, so if both injectors report the requested line, Inj1 is used;
            // if neither does, the result is null.
            if (this._methodData.InjsMethod.Inj1Method.GetLineNo() == ln) {
                injMethod = this._methodData.InjsMethod.Inj1Method;
            } else if (this._methodData.InjsMethod.Inj2Method.GetLineNo() == ln) {
                injMethod = this._methodData.InjsMethod.Inj2Method;
            }

            return injMethod;
        }

        /// <summary>
        /// Returns the time needed to move from previousValue to value at rateVal, computed in
        /// decimal. For example, value 150, previousValue 50 and rate 10 give 10. A falling value
        /// with a positive rate gives a negative result. Convert.ToDecimal throws OverflowException
        /// for NaN, infinities or values outside the decimal range.
        /// </summary>
        private double GetDeltaStartTime(double rateVal, double value, double previousValue) {
            decimal decValue = Convert.ToDecimal(value);
            decimal decPreviousValue = Convert.ToDecimal(previousValue);
            decimal delta_val = Convert.ToDecimal(rateVal);
            decimal deltaStartTime = 0.0M;
            // A near-zero rate returns 0 and never reaches the division, so the change is drawn as
            // an instant step at the end of the previous hold.
            if (Math.Abs(delta_val) < this.RATE_EPSILON) {
                return (double)deltaStartTime;
            }


            deltaStartTime = (decValue - decPreviousValue) / delta_val;

            return Convert.ToDouble(deltaStartTime);
        }
    }
}
