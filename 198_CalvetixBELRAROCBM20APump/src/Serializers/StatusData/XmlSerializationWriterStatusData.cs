/*
 * Writes a StatusData object as a PumpStatus XML document, with its module entries nested inside.
 * Write9_PumpStatus starts the document and passes the object to Write8_StatusData. That method
 * emits the status fields in a fixed order, turns the four device-state enums into text through
 * the Write1 to Write4 helpers, and writes each list entry through Write7_ModuleStatusData. Null
 * handling and exact-type checks happen in each element writer before any markup is emitted.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.StatusData {
    /// <summary>
    /// Serializes StatusData; it holds no state of its own beyond what the base writer keeps.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Top-level entry point: the root element is always named PumpStatus, whatever the
        /// object's type name is.
        /// </summary>
        public void Write9_PumpStatus(object o) {
            WriteStartDocument();
            // A null object still produces a document, made of a single nil-marked PumpStatus
            // element.
            if (o == null) {
                WriteNullTagLiteral(@"PumpStatus", @"");
                return;
            }
            // Marks the next element as the document root before it is written.
            TopLevelElement();
            Write8_StatusData(@"PumpStatus", @"", ((Calvetix.BELRARO.CBM20A.Pump.StatusData)o), true, false);

        }

        /// <summary>
        /// Writes one StatusData element named n; with isNullable false a null object writes
        /// nothing at all.
        /// </summary>
        void Write8_StatusData(string n, string ns, Calvetix.BELRARO.CBM20A.Pump.StatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When no xsi:type is to be written, the object must be exactly StatusData; a subclass
            // throws instead of being written without its extra data.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Pump.StatusData)) throw CreateUnknownTypeException(o);
            }
            
            // Opens the element and writes any namespace declarations it needs; every child below
            // goes inside it in this exact order.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // Enum fields are written by name through the switch helpers, so a value with no named
            // case throws before the element is finished.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // Booleans are written in XML Schema form as "true" or "false".
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@KeyLock)));
            // Doubles go through XmlConvert, which writes them culture-independently, for example
            // 1.5 stays "1.5" even under a comma-decimal culture.
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Flow)));
            WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@PercentB)));
            WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@PercentC)));
            WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@PercentD)));
            WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(o.@CurveB));
            WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(o.@CurveC));
            WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(o.@CurveD));
            WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@MinimumPressureLimit)));
            WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@MaximumPressureLimit)));
            WriteElementStringRaw(@"UseCompressibilitySetting", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@UseCompressibilitySetting)));
            WriteElementStringRaw(@"PressureUnit", @"", System.Xml.XmlConvert.ToString(o.@PressureUnit));
                // A null list writes nothing, and an empty array writes nothing as well.
                Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[] a0 = (Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])o.@ModuleStatusDataList;
                if (a0 != null) {
                    
                    
                    // Entries are written straight into the StatusData element as repeated
                    // ModuleStatus elements, with no wrapping list element.
                    for (int ai0 = 0; ai0 < ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])a0).Length; ai0++) {
                        Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData ai1 = (Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData[])a0)[ai0];
                        // isNullable is false here, so a null array entry is silently dropped and
                        // the output has one element fewer than the array.
                        Write7_ModuleStatusData(@"ModuleStatus", @"", ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)ai1), false, false);
                    }
                }

            // Closes the StatusData element opened above.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one module entry with the same null and exact-type rules as Write8_StatusData.
        /// </summary>
        void Write7_ModuleStatusData(string n, string ns, Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ModuleStatusData", @"");
            // Fields are written in the same order as the reader's branches, although the reader
            // accepts them in any order.
            WriteElementStringRaw(@"Pressure", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Pressure)));
            WriteElementStringRaw(@"ValvePosition", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@ValvePosition)));
            WriteElementStringRaw(@"DegasPressure", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@DegasPressure)));
            WriteElementStringRaw(@"CompressA_Value", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CompressA_Value)));
            WriteElementStringRaw(@"CompressB_Value", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CompressB_Value)));
            WriteElementStringRaw(@"CompressC_Value", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CompressC_Value)));
            WriteElementStringRaw(@"CompressD_Value", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CompressD_Value)));
            // Int32 fields are written in invariant decimal form, for example -5 as "-5".
            WriteElementStringRaw(@"TotalDeliveredVolumeL", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@TotalDeliveredVolumeL)));
            WriteElementStringRaw(@"TotalDeliveredVolumeR", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@TotalDeliveredVolumeR)));
            WriteElementStringRaw(@"SolventA_Capacity", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventA_Capacity)));
            WriteElementStringRaw(@"SolventB_Capacity", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventB_Capacity)));
            WriteElementStringRaw(@"SolventC_Capacity", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventC_Capacity)));
            WriteElementStringRaw(@"SolventD_Capacity", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventD_Capacity)));
            WriteElementStringRaw(@"SolventA_Remaining", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventA_Remaining)));
            WriteElementStringRaw(@"SolventB_Remaining", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventB_Remaining)));
            WriteElementStringRaw(@"SolventC_Remaining", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventC_Remaining)));
            WriteElementStringRaw(@"SolventD_Remaining", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SolventD_Remaining)));
            WriteElementStringRaw(@"MixingPercentB", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@MixingPercentB)));
            WriteElementStringRaw(@"MixingPercentC", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@MixingPercentC)));
            WriteElementStringRaw(@"MixingPercentD", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@MixingPercentD)));
            WriteElementStringRaw(@"PumpOn", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@PumpOn)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Each enum helper maps a named value to its member name as text and rejects any other
        /// numeric value.
        /// </summary>
        string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError: s = @"eNoError"; break;
                // A value with no named case, for example (EDeviceErrorStates)7, throws an
                // exception whose message carries "7" in invariant format and the enum's full
                // name.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun: s = @"eRPostrun"; break;
                // Only the seven listed run states can be written; casting any other integer to
                // this enum makes the whole write fail.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady: s = @"eNotReady"; break;
                // Same rule as the other state helpers: only the named members of
                // EDeviceReadyStates can be written.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Connection states take the same path, so an unnamed value stops serialization of the
        /// whole StatusData.
        /// </summary>
        string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Left empty because no member needs reference or callback handling.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
