#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.StatusData {
    using System.Xml.Serialization;

    /// <summary>
    /// The base class owns the underlying XmlWriter and the helper calls used here, so an instance
    /// must have its writer set up by the serialization infrastructure before
    /// Write22_CombinedSysconStatus is called.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for a whole status document. The argument is typed object but is cast to
        /// StatusData, so any other type fails with an InvalidCastException before anything past
        /// the document start is written.
        /// </summary>
        public void Write22_CombinedSysconStatus(object o) {
            // The document start is written first so that both branches below, the nil root and
            // the full root, land inside a started document.
            WriteStartDocument();
            // A null status still produces a root element named CombinedSysconStatus, written as a
            // nil tag rather than an empty document, so a reader always finds the root.
            if (o == null) {
                WriteNullTagLiteral(@"CombinedSysconStatus", @"");
                return;
            }
            // Marks the next element as the top-level one, which lets the base class emit the
            // namespace declarations it needs on the root before the first child is written.
            TopLevelElement();
            // isNullable is true only at this level, so a null here would give a nil tag, and
            // needType is false, so the object must be exactly StatusData; a derived instance
            // passes the cast but is rejected inside Write21_StatusData.
            Write21_StatusData(@"CombinedSysconStatus", @"", ((global::Calvetix.LCDriver.LC2030.SystemController.StatusData)o), true, false);
        }

        /// <summary>
        /// Writes one StatusData as an element named n. The same null and exact-type pattern opens
        /// every object writer in this class: null returns after an optional nil tag, a wrong type
        /// throws, otherwise start element, children in fixed order, end element.
        /// </summary>
        private void Write21_StatusData(string n, string ns, global::Calvetix.LCDriver.LC2030.SystemController.StatusData o, bool isNullable, bool needType) {
            // A null object with isNullable false writes nothing at all, so the element simply
            // vanishes from the output rather than appearing empty.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only when needType is false is the runtime type compared; every call in this class
            // passes false, so subclasses of StatusData always throw here instead of being written
            // with an xsi:type.
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.SystemController.StatusData)) throw CreateUnknownTypeException(o);
            // Passing o here pairs with WriteEndElement(o) at the end; each start must be matched
            // by that end call on the same object, so an early return between them would leave the
            // element open.
            WriteStartElement(n, ns, o, false, null);
            // Adds an xsi:type attribute naming StatusData; reachable only when a caller asks for
            // type information, which none in this class does.
            if (needType) WriteXsiType(@"StatusData", @"");
            // Each of the four device-state enums goes through its own switch method, so an
            // undefined numeric value (for example a cast from 99) throws before the element is
            // written and the XML is left part-way through StatusData.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // WriteElementStringRaw writes the text as given without escaping, which is sound only
            // because XmlConvert output for bool, int and double holds no markup characters; bool
            // becomes the lowercase words true and false.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@KeyLock)));
            // XmlConvert formats ints with the invariant culture, so -5 is written as -5 with no
            // group separators, whatever the thread culture.
            WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Event)));
            // XmlConvert writes doubles in a form that reads back to the same value and spells
            // infinities and not-a-number as INF, -INF and NaN rather than the .NET culture
            // strings.
            WriteElementStringRaw(@"StopTime", @"", System.Xml.XmlConvert.ToString((double)((double)o.@StopTime)));
            WriteElementStringRaw(@"RunTime", @"", System.Xml.XmlConvert.ToString((double)((double)o.@RunTime)));
            WriteElementStringRaw(@"SilStatus", @"", System.Xml.XmlConvert.ToString((int)((int)o.@SilStatus)));
            WriteElementStringRaw(@"Status1", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status1)));
            WriteElementStringRaw(@"Status2", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status2)));
            WriteElementStringRaw(@"Status3", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status3)));
            WriteElementStringRaw(@"Status4", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status4)));
            WriteElementStringRaw(@"Status5", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status5)));
            WriteElementStringRaw(@"Status6", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Status6)));
            WriteElementStringRaw(@"RidStatus", @"", System.Xml.XmlConvert.ToString((int)((int)o.@RidStatus)));
            WriteElementStringRaw(@"ErrorStatus", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ErrorStatus)));
            WriteElementStringRaw(@"NotReadyStatus", @"", System.Xml.XmlConvert.ToString((int)((int)o.@NotReadyStatus)));
            WriteElementStringRaw(@"Activate", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@Activate)));
            WriteElementStringRaw(@"PumpOn", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@PumpOn)));
            WriteElementStringRaw(@"OvenOn", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@OvenOn)));
            // The system-check state is written as its member name, for example Running, not its
            // number.
            WriteElementString(@"SystemCheckRunState", @"", Write7_EnumSystemCheckState(((global::Calvetix.LCDriver.CommonData.EnumSystemCheckState)o.@SystemCheckRunState)));
            // Nested object with isNullable false, so a null time table leaves no
            // SystemCheckTimeTable element at all; the same holds for the progress, purge method,
            // purge status and error detail children below.
            Write9_SystemCheckTimeTable(@"SystemCheckTimeTable", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable)o.@SystemCheckTimeTable), false, false);
            Write10_SystemCheckProgress(@"SystemCheckProgress", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckProgress)o.@SystemCheckProgress), false, false);
            // Plain strings go through WriteElementString, which escapes characters such as
            // ampersand and less-than, unlike the Raw calls used for formatted numbers.
            WriteElementString(@"SystemCheckLastResult", @"", ((string)o.@SystemCheckLastResult));
            WriteElementString(@"SystemCheckLastDateChecked", @"", ((string)o.@SystemCheckLastDateChecked));
            WriteElementString(@"AutoPurgeRunState", @"", Write11_EnumAutoPurgeRunState(((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState)o.@AutoPurgeRunState)));
            // The element name AutoPurgeMethod differs from the type name AutoPurgeMethodData; the
            // name passed here, not the type, decides the tag.
            Write13_AutoPurgeMethodData(@"AutoPurgeMethod", @"", ((global::Calvetix.LCDriver.CommonData.AutoPurgeMethodData)o.@AutoPurgeMethod), false, false);
            Write15_AutoPurgeStatusData(@"AutoPurgeStatus", @"", ((global::Calvetix.LCDriver.CommonData.AutoPurgeStatusData)o.@AutoPurgeStatus), false, false);
            // ErrorDetail is written after the purge data and before the analog values; moving any
            // call in this method changes the element order in every document produced.
            Write20_ErrorDetailData(@"ErrorDetail", @"", ((global::Calvetix.LCDriver.CommonData.ErrorDetailData)o.@ErrorDetail), false, false);
            WriteElementStringRaw(@"Analog_DataAcquisition", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@Analog_DataAcquisition)));
            // Last child element; its double goes through the same XmlConvert formatting as
            // StopTime and RunTime.
            WriteElementStringRaw(@"Analog_Signal", @"", System.Xml.XmlConvert.ToString((double)((double)o.@Analog_Signal)));
            // Closes the StatusData element opened above and releases o from the pairing made by
            // WriteStartElement.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the error detail block: six children, four of them enums turned into member names
        /// and two plain ints, all under the name given by the caller.
        /// </summary>
        private void Write20_ErrorDetailData(string n, string ns, global::Calvetix.LCDriver.CommonData.ErrorDetailData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.ErrorDetailData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ErrorDetailData", @"");
            // ModuleType and ErrorType are enums nested inside ErrorDetailData, each with its own
            // switch method below.
            WriteElementString(@"ModuleType", @"", Write16_ErrorModuleType(((global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType)o.@ModuleType)));
            WriteElementString(@"Port", @"", Write17_EnumModulePort(((global::Calvetix.LCDriver.CommonData.EnumModulePort)o.@Port)));
            // ErrorCode and ErrorModuleID are written as raw integers, with no mapping or range
            // check.
            WriteElementStringRaw(@"ErrorCode", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ErrorCode)));
            WriteElementString(@"SenderComponentID", @"", Write18_EnumComponentID(((global::Calvetix.LCDriver.CommonData.EnumComponentID)o.@SenderComponentID)));
            WriteElementStringRaw(@"ErrorModuleID", @"", System.Xml.XmlConvert.ToString((int)((int)o.@ErrorModuleID)));
            WriteElementString(@"ErrorType", @"", Write19_EnumErrorType(((global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType)o.@ErrorType)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps an error-type value to its member name; for example Warning gives the text Warning.
        /// A value outside the five members throws instead of writing a number.
        /// </summary>
        private string Write19_EnumErrorType(global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.NoError: s = @"NoError"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Warning: s = @"Warning"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Error: s = @"Error"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Fatal: s = @"Fatal"; break;
                // The bad value is cast to long and formatted with the invariant culture so the
                // exception text shows the raw number, for example 12, together with the full enum
                // type name.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType");
            }
            return s;
        }

        /// <summary>
        /// Maps a component ID to its member name. All eighteen named members are listed, and any
        /// other value, including a combination of members, reaches the throwing default.
        /// </summary>
        private string Write18_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                // Same failure path as the other enum writers: the number goes into the exception
                // and nothing is returned.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Only the four port letters A to D are accepted; any other value throws.
        /// </summary>
        private string Write17_EnumModulePort(global::Calvetix.LCDriver.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }

        /// <summary>
        /// Maps the module type of an error to its member name, with eighteen named cases, and
        /// throws on anything else.
        /// </summary>
        private string Write16_ErrorModuleType(global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.NoError: s = @"NoError"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SystemController: s = @"SystemController"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpA: s = @"PumpA"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpB: s = @"PumpB"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpC: s = @"PumpC"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpD: s = @"PumpD"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Autosampler: s = @"Autosampler"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Oven: s = @"Oven"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorA: s = @"DetectorA"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorB: s = @"DetectorB"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.FractionCollector: s = @"FractionCollector"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerA: s = @"SubControllerA"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerB: s = @"SubControllerB"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PDA: s = @"PDA"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenB: s = @"OvenB"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenC: s = @"OvenC"; break;
                case global::Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenD: s = @"OvenD"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType");
            }
            return s;
        }

        /// <summary>
        /// Writes purge progress: three scalars followed by six arrays. Each array becomes a
        /// wrapper element with one child per item, and a null array leaves the wrapper out
        /// altogether.
        /// </summary>
        private void Write15_AutoPurgeStatusData(string n, string ns, global::Calvetix.LCDriver.CommonData.AutoPurgeStatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.AutoPurgeStatusData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"AutoPurgeStatusData", @"");
            // Progress is an int and the two times are doubles, written in that order before any
            // array.
            WriteElementStringRaw(@"Progress", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Progress)));
            WriteElementStringRaw(@"RemainTime", @"", System.Xml.XmlConvert.ToString((double)((double)o.@RemainTime)));
            WriteElementStringRaw(@"TotalTime", @"", System.Xml.XmlConvert.ToString((double)((double)o.@TotalTime)));
            // The array is read into a local once and reused for the null test, the length and the
            // items.
            global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a = (global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])o.@LineStatus);
            // A null array writes no LineStatus element, while an empty array still writes an
            // empty LineStatus wrapper, so a reader can tell the two apart.
            if (a != null) {
                // Wrapper elements are opened with no object passed, so they are closed by the
                // plain WriteEndElement below, not the object-taking overload.
                WriteStartElement(@"LineStatus", @"", null, false);
                // Items keep array order; each is named EnumAutoPurgeStatus and holds a member
                // name, so a status array of Wait then Done gives two children with the texts Wait
                // and Done.
                for (int ia = 0; ia < a.Length; ia++) {
                    WriteElementString(@"EnumAutoPurgeStatus", @"", Write14_EnumAutoPurgeStatus(((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)a[ia])));
                }
                WriteEndElement();
            }
            // Int arrays use the item name int, so LineProgress holding 10 and 40 becomes two int
            // children with texts 10 and 40.
            int[] b = (int[])((int[])o.@LineProgress);
            if (b != null) {
                WriteStartElement(@"LineProgress", @"", null, false);
                for (int ib = 0; ib < b.Length; ib++) {
                    // Each item goes through the same invariant XmlConvert int formatting as the
                    // scalar fields.
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString((int)((int)b[ib])));
                }
                WriteEndElement();
            }
            global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] c = (global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])o.@SamplerStatus);
            if (c != null) {
                WriteStartElement(@"SamplerStatus", @"", null, false);
                for (int ic = 0; ic < c.Length; ic++) {
                    WriteElementString(@"EnumAutoPurgeStatus", @"", Write14_EnumAutoPurgeStatus(((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)c[ic])));
                }
                WriteEndElement();
            }
            int[] d = (int[])((int[])o.@SamplerProgress);
            if (d != null) {
                WriteStartElement(@"SamplerProgress", @"", null, false);
                for (int id = 0; id < d.Length; id++) {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString((int)((int)d[id])));
                }
                WriteEndElement();
            }
            // The detector purge progress array is written before its status array, reversing the
            // status-then-progress order used for the line and sampler arrays.
            int[] e = (int[])((int[])o.@RIDetectorPurgeProgress);
            if (e != null) {
                WriteStartElement(@"RIDetectorPurgeProgress", @"", null, false);
                for (int ie = 0; ie < e.Length; ie++) {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString((int)((int)e[ie])));
                }
                WriteEndElement();
            }
            // The loop index here is named iff, following the letter-per-array pattern of the
            // other loops.
            global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] f = (global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])o.@RIDetectorPurgeStatus);
            if (f != null) {
                WriteStartElement(@"RIDetectorPurgeStatus", @"", null, false);
                for (int iff = 0; iff < f.Length; iff++) {
                    WriteElementString(@"EnumAutoPurgeStatus", @"", Write14_EnumAutoPurgeStatus(((global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)f[iff])));
                }
                WriteEndElement();
            }
            // Closes the AutoPurgeStatus element after all six arrays have been written or left
            // out.
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps a purge status to its member name for the array items above; any value beyond the
        /// five members throws, which aborts the whole document in the middle of an array.
        /// </summary>
        private string Write14_EnumAutoPurgeStatus(global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.None: s = @"None"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Wait: s = @"Wait"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging: s = @"Purging"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Done: s = @"Done"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Cancel: s = @"Cancel"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus");
            }
            return s;
        }

        /// <summary>
        /// Writes a purge method: the pump mode, then line and time arrays, then sampler settings,
        /// flows and detector purge settings, in the fixed order shown.
        /// </summary>
        private void Write13_AutoPurgeMethodData(string n, string ns, global::Calvetix.LCDriver.CommonData.AutoPurgeMethodData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.AutoPurgeMethodData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"AutoPurgeMethodData", @"");
            // The pump mode becomes its member name through Write12_EnumPumpMode; the four listed
            // values are the only ones accepted.
            WriteElementString(@"PumpOperationMode", @"", Write12_EnumPumpMode(((global::Calvetix.LCDriver.CommonData.EnumPumpMode)o.@PumpOperationMode)));
            // PurgeLine and PurgeTime are separate int arrays, each under its own wrapper with int
            // items; nothing here checks that their lengths match.
            int[] a = (int[])((int[])o.@PurgeLine);
            if (a != null) {
                WriteStartElement(@"PurgeLine", @"", null, false);
                for (int ia = 0; ia < a.Length; ia++) {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString((int)((int)a[ia])));
                }
                WriteEndElement();
            }
            int[] b = (int[])((int[])o.@PurgeTime);
            if (b != null) {
                WriteStartElement(@"PurgeTime", @"", null, false);
                for (int ib = 0; ib < b.Length; ib++) {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString((int)((int)b[ib])));
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"PurgeSampler", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@PurgeSampler)));
            WriteElementStringRaw(@"SamplerRinseType", @"", System.Xml.XmlConvert.ToString((int)((int)o.@SamplerRinseType)));
            WriteElementStringRaw(@"SamplerRinsingPortSolution", @"", System.Xml.XmlConvert.ToString((int)((int)o.@SamplerRinsingPortSolution)));
            // The sampler purge times are doubles, so their items use the name double and the
            // double formatting of XmlConvert.
            double[] c = (double[])((double[])o.@SamplerPurgeTime);
            if (c != null) {
                WriteStartElement(@"SamplerPurgeTime", @"", null, false);
                for (int ic = 0; ic < c.Length; ic++) {
                    // Each double keeps full precision on output, for example 0.1 is written as
                    // 0.1 and not padded or rounded.
                    WriteElementStringRaw(@"double", @"", System.Xml.XmlConvert.ToString((double)((double)c[ic])));
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"InitConc", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@InitConc)));
            // No cast is applied here, so the XmlConvert.ToString overload is chosen by the
            // declared type of InitConcTime itself.
            WriteElementStringRaw(@"InitConcTime", @"", System.Xml.XmlConvert.ToString(o.@InitConcTime));
            WriteElementStringRaw(@"WaitTime", @"", System.Xml.XmlConvert.ToString((int)((int)o.@WaitTime)));
            // The four flow values follow in A to D order, and the detector purge flows below
            // repeat the same order.
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString((double)((double)o.@Flow)));
            WriteElementStringRaw(@"FlowB", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowB)));
            WriteElementStringRaw(@"FlowC", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowC)));
            WriteElementStringRaw(@"FlowD", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowD)));
            WriteElementStringRaw(@"PumpOnAfterPurge", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@PumpOnAfterPurge)));
            WriteElementStringRaw(@"OvenOnAfterPurge", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@OvenOnAfterPurge)));
            WriteElementStringRaw(@"RIDetectorA_ExecutePurge", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@RIDetectorA_ExecutePurge)));
            WriteElementStringRaw(@"RIDetectorA_PurgeTime", @"", System.Xml.XmlConvert.ToString((int)((int)o.@RIDetectorA_PurgeTime)));
            WriteElementStringRaw(@"RIDetectorB_ExecutePurge", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@RIDetectorB_ExecutePurge)));
            WriteElementStringRaw(@"RIDetectorB_PurgeTime", @"", System.Xml.XmlConvert.ToString((int)((int)o.@RIDetectorB_PurgeTime)));
            WriteElementStringRaw(@"Flow_RIDPurge", @"", System.Xml.XmlConvert.ToString((double)((double)o.@Flow_RIDPurge)));
            WriteElementStringRaw(@"FlowB_RIDPurge", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowB_RIDPurge)));
            WriteElementStringRaw(@"FlowC_RIDPurge", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowC_RIDPurge)));
            WriteElementStringRaw(@"FlowD_RIDPurge", @"", System.Xml.XmlConvert.ToString((double)((double)o.@FlowD_RIDPurge)));
            WriteElementStringRaw(@"RIDAModeLargeScale", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@RIDAModeLargeScale)));
            WriteElementStringRaw(@"RIDBModeLargeScale", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.@RIDBModeLargeScale)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps the pump mode to its member name and throws for any value other than the four
        /// listed.
        /// </summary>
        private string Write12_EnumPumpMode(global::Calvetix.LCDriver.CommonData.EnumPumpMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumPumpMode.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpMode.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpMode.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE: s = @"LPGE"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPumpMode");
            }
            return s;
        }

        /// <summary>
        /// Maps the purge run state to its member name; the cases run Done, Run, Stop, None, Error,
        /// Cancel, but this order has no effect on the result.
        /// </summary>
        private string Write11_EnumAutoPurgeRunState(global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Done: s = @"Done"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Run: s = @"Run"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Stop: s = @"Stop"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.None: s = @"None"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Error: s = @"Error"; break;
                case global::Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.Cancel: s = @"Cancel"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState");
            }
            return s;
        }

        /// <summary>
        /// Writes the system-check progress as two children, the current step as an int and the
        /// elapsed value.
        /// </summary>
        private void Write10_SystemCheckProgress(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckProgress o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckProgress)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckProgress", @"");
            WriteElementStringRaw(@"CurrentStep", @"", System.Xml.XmlConvert.ToString((int)((int)o.@CurrentStep)));
            // As with InitConcTime, no cast is applied, so the formatting depends on the declared
            // type of CurrentElapsed.
            WriteElementStringRaw(@"CurrentElapsed", @"", System.Xml.XmlConvert.ToString(o.@CurrentElapsed));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the check time table, whose only content is the Components array under its own
        /// wrapper; a null array leaves an empty SystemCheckTimeTable element.
        /// </summary>
        private void Write9_SystemCheckTimeTable(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckTimeTable)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckTimeTable", @"");
            // The component array is read once into a local and used for the null test and every
            // item.
            global::Calvetix.LCDriver.CommonData.SystemCheckComponent[] a = (global::Calvetix.LCDriver.CommonData.SystemCheckComponent[])((global::Calvetix.LCDriver.CommonData.SystemCheckComponent[])o.@Components);
            if (a != null) {
                WriteStartElement(@"Components", @"", null, false);
                for (int ia = 0; ia < a.Length; ia++) {
                    // Unlike the nested properties, each array item is written with isNullable
                    // true, so a null entry becomes a nil Component tag and the positions of later
                    // items are kept.
                    Write8_SystemCheckComponent(@"Component", @"", ((global::Calvetix.LCDriver.CommonData.SystemCheckComponent)a[ia]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one check component as a Name string and an EstimatedTime int; a null Name leaves
        /// the Name element out.
        /// </summary>
        private void Write8_SystemCheckComponent(string n, string ns, global::Calvetix.LCDriver.CommonData.SystemCheckComponent o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.SystemCheckComponent)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SystemCheckComponent", @"");
            // Names are escaped by WriteElementString, so text with markup characters stays
            // well-formed.
            WriteElementString(@"Name", @"", ((string)o.@Name));
            WriteElementStringRaw(@"EstimatedTime", @"", System.Xml.XmlConvert.ToString((int)((int)o.@EstimatedTime)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps the system-check state to its member name, one of four, and throws for any other
        /// value.
        /// </summary>
        private string Write7_EnumSystemCheckState(global::Calvetix.LCDriver.CommonData.EnumSystemCheckState v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSystemCheckState.Idle: s = @"Idle"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSystemCheckState.Running: s = @"Running"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSystemCheckState.Stopping: s = @"Stopping"; break;
                case global::Calvetix.LCDriver.CommonData.EnumSystemCheckState.Error: s = @"Error"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSystemCheckState");
            }
            return s;
        }

        /// <summary>
        /// Maps the device error state to its member name; the output keeps the e prefix, for
        /// example eNoError.
        /// </summary>
        private string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the device run state to its member name, from eUnknown through eTuneWithData, nine
        /// cases in all, and throws for any other value.
        /// </summary>
        private string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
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
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the device ready state to one of three member names and throws otherwise.
        /// </summary>
        private string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the connection state to one of four member names, for example eOnline, and throws
        /// for any value outside them.
        /// </summary>
        private string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Required by the base class; left empty because nothing here registers callbacks, and all
        /// writing goes through the explicit methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
#pragma warning restore 1591
