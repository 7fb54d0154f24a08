/*
 * Turns a pump status object into XML whose root element is PumpStatus. Write9_PumpStatus starts
 * the document and either writes a nil PumpStatus element or passes the object to
 * Write8_StatusData. Write8_StatusData writes one child element per status field in a fixed order,
 * then one ModuleStatus element per module entry through Write7_ModuleStatusData. The four state
 * enums go through Write1 to Write4, which map each known member to its own name and throw for any
 * other value. No element uses a namespace.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;

namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.StatusData {
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Entry point that must be called once per document, since it begins with
        /// WriteStartDocument. A null argument produces only an empty nil PumpStatus element and
        /// returns early. Any other argument is cast to StatusData, so an object of an unrelated
        /// type fails at the cast before anything else is written.
        /// </summary>
        public void Write9_PumpStatus(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"PumpStatus", @"");
                return;
            }
            // Marks the next start element as the top-level one, which the base writer uses when
            // deciding where namespace declarations go; it must come before Write8_StatusData
            // opens the root.
            TopLevelElement();
            // needType is false here, so the root carries no xsi:type and only an object of
            // exactly StatusData passes the type check inside.
            Write8_StatusData(@"PumpStatus", @"", ((global::Calvetix.LCDriver.CBM20A.Pump.StatusData)o), true, false);
        }

        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// becomes a nil element or is left out entirely. needType adds an xsi:type attribute
        /// naming StatusData.
        /// </summary>
        void Write8_StatusData(string n, string ns, global::Calvetix.LCDriver.CBM20A.Pump.StatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType, only the exact StatusData type is accepted; an instance of a
            // derived class throws here rather than being written with the base class's fields.
            if (!needType && ((object)o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Pump.StatusData))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // Each state enum is written as its member name, for example ConnectionState eOnline
            // becomes <ConnectionState>eOnline</ConnectionState>. An undefined numeric value
            // throws from the helper, and the exception leaves the element partly written.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // Raw writing puts the XmlConvert text into the element without escaping. For booleans
            // XmlConvert gives the lowercase text true or false.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@KeyLock)));
            // The float is widened to double before formatting, so values that floats cannot hold
            // exactly show extra digits: 1.5f prints as 1.5, but 0.1f prints as
            // 0.10000000149011612. Infinity and NaN print as INF and NaN.
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@Flow))));
            WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@PercentB))));
            WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@PercentC))));
            WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@PercentD))));
            // The three curve values get a single double conversion, without the float step used
            // for the flow and percentage fields.
            WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString((double)o.@CurveB));
            WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString((double)o.@CurveC));
            WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString((double)o.@CurveD));
            WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@MinimumPressureLimit))));
            WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@MaximumPressureLimit))));
            WriteElementStringRaw(@"UseCompressibilitySetting", @"", System.Xml.XmlConvert.ToString((bool)o.@UseCompressibilitySetting));
            // PressureUnit is written as its integer value, not as a member name like the four
            // state fields above.
            WriteElementStringRaw(@"PressureUnit", @"", System.Xml.XmlConvert.ToString((int)o.@PressureUnit));
            {
                // Each module becomes a ModuleStatus element placed directly under the status
                // element, with no wrapping list element. A null or empty array writes no
                // ModuleStatus elements at all.
                global::Calvetix.LCDriver.CBM20A.Pump.ModuleStatusData[] a = (global::Calvetix.LCDriver.CBM20A.Pump.ModuleStatusData[])((global::Calvetix.LCDriver.CBM20A.Pump.StatusData)o).@ModuleStatusDataList;
                if (a != null) {
                    for (int ia = 0; ia < a.Length; ia++) {
                        // isNullable false means a null entry in the array is skipped silently.
                        // needType false means an entry of a derived type throws.
                        Write7_ModuleStatusData(@"ModuleStatus", @"", ((global::Calvetix.LCDriver.CBM20A.Pump.ModuleStatusData)a[ia]), false, false);
                    }
                }
            }
            // Closes the element opened by WriteStartElement, after the module list, so the
            // modules remain children of the status element.
            WriteEndElement(o);
        }

        /// <summary>
        /// Uses the same null and exact-type rules as Write8_StatusData, applied to one module
        /// entry. Its children are always written in the fixed order below, so readers that depend
        /// on element order must match it.
        /// </summary>
        void Write7_ModuleStatusData(string n, string ns, global::Calvetix.LCDriver.CBM20A.Pump.ModuleStatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Pump.ModuleStatusData))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ModuleStatusData", @"");
            WriteElementStringRaw(@"Pressure", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@Pressure))));
            // ValvePosition is formatted as a 16-bit integer.
            WriteElementStringRaw(@"ValvePosition", @"", System.Xml.XmlConvert.ToString((short)o.@ValvePosition));
            WriteElementStringRaw(@"DegasPressure", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@DegasPressure))));
            WriteElementStringRaw(@"CompressA_Value", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@CompressA_Value))));
            WriteElementStringRaw(@"CompressB_Value", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@CompressB_Value))));
            WriteElementStringRaw(@"CompressC_Value", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@CompressC_Value))));
            WriteElementStringRaw(@"CompressD_Value", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@CompressD_Value))));
            // The delivered volume counters are written as 64-bit integers, with no decimal point.
            WriteElementStringRaw(@"TotalDeliveredVolumeL", @"", System.Xml.XmlConvert.ToString((long)o.@TotalDeliveredVolumeL));
            WriteElementStringRaw(@"TotalDeliveredVolumeR", @"", System.Xml.XmlConvert.ToString((long)o.@TotalDeliveredVolumeR));
            WriteElementStringRaw(@"SolventA_Capacity", @"", System.Xml.XmlConvert.ToString((double)o.@SolventA_Capacity));
            WriteElementStringRaw(@"SolventB_Capacity", @"", System.Xml.XmlConvert.ToString((double)o.@SolventB_Capacity));
            WriteElementStringRaw(@"SolventC_Capacity", @"", System.Xml.XmlConvert.ToString((double)o.@SolventC_Capacity));
            WriteElementStringRaw(@"SolventD_Capacity", @"", System.Xml.XmlConvert.ToString((double)o.@SolventD_Capacity));
            WriteElementStringRaw(@"SolventA_Remaining", @"", System.Xml.XmlConvert.ToString((double)o.@SolventA_Remaining));
            WriteElementStringRaw(@"SolventB_Remaining", @"", System.Xml.XmlConvert.ToString((double)o.@SolventB_Remaining));
            WriteElementStringRaw(@"SolventC_Remaining", @"", System.Xml.XmlConvert.ToString((double)o.@SolventC_Remaining));
            WriteElementStringRaw(@"SolventD_Remaining", @"", System.Xml.XmlConvert.ToString((double)o.@SolventD_Remaining));
            WriteElementStringRaw(@"MixingPercentB", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@MixingPercentB))));
            WriteElementStringRaw(@"MixingPercentC", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@MixingPercentC))));
            WriteElementStringRaw(@"MixingPercentD", @"", System.Xml.XmlConvert.ToString((double)((double)((float)o.@MixingPercentD))));
            // The pump on flag is the last child, and the element closes right after it.
            WriteElementStringRaw(@"PumpOn", @"", System.Xml.XmlConvert.ToString((bool)o.@PumpOn));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each of the three defined error states to the string with the same name. Any other
        /// value, such as a cast integer 7, throws an exception whose message carries the number,
        /// formatted with the invariant culture, together with the enum's full type name.
        /// </summary>
        string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Covers all nine run states named in the cases below. A value outside them throws in the
        /// same way as the error state helper.
        /// </summary>
        string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eTune: s = @"eTune"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData: s = @"eTuneWithData"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the three ready states to their names and throws for any other value.
        /// </summary>
        string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the four connection states to their names. This enum has no eUnknown member in its
        /// cases, so its first case is eNotInitialized.
        /// </summary>
        string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// The base class requires this override; this writer registers no callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
