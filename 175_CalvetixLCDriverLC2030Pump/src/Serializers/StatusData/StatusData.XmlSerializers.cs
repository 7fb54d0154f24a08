/*
 * Turns a pump status object into an XML document with a single root element, CombinedPumpStatus.
 * The public entry point starts the document, handles a null input, and then hands the object to a
 * private writer. That writer emits one child element per status member, in a fixed order. Enum
 * members are turned into text by small switch helpers, and numbers and booleans go through
 * XmlConvert, so the text is the same on every locale. All output goes through the XmlWriter held
 * by the XmlSerializationWriter base class, which must be set before any Write method runs.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.StatusData {
    
    
    /// <summary>
    /// Holds no state of its own beyond what the base class keeps. Every method writes straight to
    /// the base writer, in the order of the calls.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Takes the object as a plain object and casts it to StatusData. Any other type fails at
        /// the cast with an InvalidCastException before any element is written.
        /// </summary>
        public void Write9_CombinedPumpStatus(object o) {
            // The document start must come before the root element. A null input still produces a
            // well-formed document, with an empty root marked as nil.
            this.WriteStartDocument();
            // For a null input, the output is a CombinedPumpStatus element with xsi:nil set, and
            // the method writes nothing after it.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CombinedPumpStatus", @"");
                return;
            }
            this.TopLevelElement();
            // Null has already been ruled out here, so isNullable true has no effect on this path.
            // needType false makes the callee demand the exact StatusData type and skip xsi:type.
            this.Write8_StatusData(@"CombinedPumpStatus", @"", ((Calvetix.LCDriver.LC2030.Pump.StatusData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides what a null object
        /// produces: a nil element, or nothing at all. needType switches between checking for the
        /// exact type and writing an xsi:type attribute.
        /// </summary>
        private void Write8_StatusData(string n, string ns, Calvetix.LCDriver.LC2030.Pump.StatusData o, bool isNullable, bool needType) {
            // With isNullable false, a null object leaves no trace in the output, not even an
            // empty element.
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When no type attribute is wanted, only the exact StatusData type is accepted. A
            // derived instance throws instead of being written under the base name.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.StatusData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // The element opened here stays open for every member write below. It is closed only
            // by the WriteEndElement at the end of the method.
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                // Only reached when needType is true, which the entry point never passes.
                this.WriteXsiType(@"StatusData", @"");
            }
            // The four state enums are turned into their member names by the helpers below. An
            // undefined value throws partway through, after earlier elements have already been
            // written and while this element is still open.
            this.WriteElementString(@"ConnectionState", @"", this.Write1_EDeviceConnectionStates(((Calvetix.UniversalControl.Types.EDeviceConnectionStates)(o.ConnectionState))));
            this.WriteElementString(@"ReadyState", @"", this.Write2_EDeviceReadyStates(((Calvetix.UniversalControl.Types.EDeviceReadyStates)(o.ReadyState))));
            this.WriteElementString(@"RunState", @"", this.Write3_EDeviceRunStates(((Calvetix.UniversalControl.Types.EDeviceRunStates)(o.RunState))));
            this.WriteElementString(@"ErrorState", @"", this.Write4_EDeviceErrorStates(((Calvetix.UniversalControl.Types.EDeviceErrorStates)(o.ErrorState))));
            // The Raw variant suits text that XmlConvert has already produced. Booleans come out
            // as "true" or "false", never "True".
            this.WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString(o.@SystemIsReadyForRun));
            this.WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString(o.@IsBusy));
            this.WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString(o.@IsReady));
            this.WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString(o.@IsError));
            this.WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString(o.@KeyLock));
            // The mode enum goes through its own helper, which accepts exactly four values.
            this.WriteElementString(@"Mode", @"", this.Write7_EnumPumpMode(((Calvetix.LCDriver.CommonData.EnumPumpMode)(o.@Mode))));
            // The value is cast to double and then formatted with invariant rules. For example,
            // 2.5 becomes "2.5" even under a comma-decimal culture, and infinity becomes "INF".
            this.WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.@Flow))));
            this.WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentB))));
            this.WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentC))));
            this.WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentD))));
            // No cast is applied here. The XmlConvert overload is the one that matches the
            // member's own type, so changing that type changes the text format.
            this.WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(o.@CurveB));
            this.WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(o.@CurveC));
            this.WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(o.@CurveD));
            // Both pressure limits, the pressure and the degas pressure are written through a cast
            // to double, the same way as Flow.
            this.WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.@MinimumPressureLimit))));
            this.WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.@MaximumPressureLimit))));
            this.WriteElementStringRaw(@"PressureUnit", @"", System.Xml.XmlConvert.ToString(o.@PressureUnit));
            this.WriteElementStringRaw(@"Pressure", @"", System.Xml.XmlConvert.ToString(((double)(o.@Pressure))));
            this.WriteElementStringRaw(@"Port", @"", System.Xml.XmlConvert.ToString(o.@Port));
            this.WriteElementStringRaw(@"ValvePosition", @"", System.Xml.XmlConvert.ToString(o.@ValvePosition));
            this.WriteElementStringRaw(@"DegasPressure", @"", System.Xml.XmlConvert.ToString(((double)(o.@DegasPressure))));
            // The element order is fixed entirely by this call sequence. Moving a line changes
            // where that element appears in the output.
            this.WriteElementStringRaw(@"TotalDeliveredVolumeL", @"", System.Xml.XmlConvert.ToString(o.@TotalDeliveredVolumeL));
            this.WriteElementStringRaw(@"TotalDeliveredVolumeR", @"", System.Xml.XmlConvert.ToString(o.@TotalDeliveredVolumeR));
            // The eight capacity elements, and the eight remaining elements after them, follow a
            // fixed pattern of A1, A2, B1, B2, C1, C2, D1, D2.
            this.WriteElementStringRaw(@"SolventA1_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventA1_Capacity));
            this.WriteElementStringRaw(@"SolventA2_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventA2_Capacity));
            this.WriteElementStringRaw(@"SolventB1_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventB1_Capacity));
            this.WriteElementStringRaw(@"SolventB2_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventB2_Capacity));
            this.WriteElementStringRaw(@"SolventC1_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventC1_Capacity));
            this.WriteElementStringRaw(@"SolventC2_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventC2_Capacity));
            this.WriteElementStringRaw(@"SolventD1_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventD1_Capacity));
            this.WriteElementStringRaw(@"SolventD2_Capacity", @"", System.Xml.XmlConvert.ToString(o.@SolventD2_Capacity));
            this.WriteElementStringRaw(@"SolventA1_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventA1_Remaining));
            this.WriteElementStringRaw(@"SolventA2_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventA2_Remaining));
            this.WriteElementStringRaw(@"SolventB1_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventB1_Remaining));
            this.WriteElementStringRaw(@"SolventB2_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventB2_Remaining));
            this.WriteElementStringRaw(@"SolventC1_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventC1_Remaining));
            this.WriteElementStringRaw(@"SolventC2_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventC2_Remaining));
            this.WriteElementStringRaw(@"SolventD1_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventD1_Remaining));
            this.WriteElementStringRaw(@"SolventD2_Remaining", @"", System.Xml.XmlConvert.ToString(o.@SolventD2_Remaining));
            this.WriteElementStringRaw(@"PumpOn", @"", System.Xml.XmlConvert.ToString(o.@PumpOn));
            this.WriteElementStringRaw(@"Channel", @"", System.Xml.XmlConvert.ToString(o.@Channel));
            // Closes the element opened for this object. The argument lets the base class match
            // this close to that object.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each of the four named modes to its own identifier as text. Any value that matches
        /// none of the cases throws, and the message includes the value as an integer formatted
        /// with the invariant culture.
        /// </summary>
        private string Write7_EnumPumpMode(Calvetix.LCDriver.CommonData.EnumPumpMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPumpMode.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE: s = @"LPGE"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Accepts only the three named error states. Any other value, including a combination of
        /// flags, throws instead of being written.
        /// </summary>
        private string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }
        
        /// <summary>
        /// Covers nine run states, each written under its exact member name. For example, eRPrerun
        /// becomes "eRPrerun".
        /// </summary>
        private string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune: s = @"eTune"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData: s = @"eTuneWithData"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }
        
        /// <summary>
        /// Accepts only the three ready states. The text matches the member name exactly.
        /// </summary>
        private string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }
        
        /// <summary>
        /// Accepts only the four connection states. Any other value throws, with the enum's full
        /// type name in the message.
        /// </summary>
        private string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }
        
        /// <summary>
        /// Required by the base class. This writer registers no callbacks, so the body is empty.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
