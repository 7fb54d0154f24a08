/*
 * Turns a StatusData object into XML under a PDAStatus root element. Write19_PDAStatus is the
 * public entry point and hands the object to Write18_StatusData. That method writes every property
 * as a child element in a fixed order and passes nested objects to their own writer methods:
 * ErrorDetailData, MethodWavelengthSetting2D, SystemCheckProgress, and SystemCheckTimeTable, which
 * in turn uses SystemCheckComponent. Each enum property goes through a mapping method that returns
 * the member's name as a string and throws for values that are not listed. Every object writer
 * follows the same steps: handle null, check the type, open the element, write the fields, close
 * it.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.StatusData {
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Takes an untyped object. A non-null argument that is not a StatusData fails at the cast
        /// below with InvalidCastException, before any element is written.
        /// </summary>
        public void Write19_PDAStatus(object o) {
            this.WriteStartDocument();
            // A null root is written as an empty PDAStatus element marked xsi:nil, so the document
            // still has a root element.
            if ((o == null)) {
                this.WriteNullTagLiteral("PDAStatus", "");
                return;
            }
            this.TopLevelElement();
            // isNullable is true and needType is false here, so the root object must be exactly
            // StatusData and no xsi:type attribute is written.
            this.Write18_StatusData("PDAStatus", "", ((global::Calvetix.BELRARO.CBM20A.PDA.StatusData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// becomes a nil element or is skipped entirely. needType false requires the exact runtime
        /// type, while needType true allows any object and adds an xsi:type attribute.
        /// </summary>
        private void Write18_StatusData(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.StatusData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without xsi:type the output cannot record a derived type, so a subclass of
            // StatusData is rejected with an unknown-type exception rather than being written as
            // its base type.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.StatusData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("StatusData", "");
            }
            // Each enum property is converted to text by its mapping method. An integer cast to
            // the enum that matches none of the listed members throws there and stops the document
            // partway.
            this.WriteElementString("ConnectionState", "", this.Write1_EDeviceConnectionStates(o.ConnectionState));
            this.WriteElementString("ReadyState", "", this.Write2_EDeviceReadyStates(o.ReadyState));
            this.WriteElementString("RunState", "", this.Write3_EDeviceRunStates(o.RunState));
            this.WriteElementString("ErrorState", "", this.Write4_EDeviceErrorStates(o.ErrorState));
            // The raw variant writes the text without escaping, which is enough here because
            // XmlConvert output for booleans is only "true" or "false".
            this.WriteElementStringRaw("SystemIsReadyForRun", "", System.Xml.XmlConvert.ToString(((bool)(o.SystemIsReadyForRun))));
            this.WriteElementStringRaw("IsBusy", "", System.Xml.XmlConvert.ToString(((bool)(o.IsBusy))));
            this.WriteElementStringRaw("IsReady", "", System.Xml.XmlConvert.ToString(((bool)(o.IsReady))));
            this.WriteElementStringRaw("IsError", "", System.Xml.XmlConvert.ToString(((bool)(o.IsError))));
            this.WriteElementStringRaw("KeyLock", "", System.Xml.XmlConvert.ToString(((bool)(o.KeyLock))));
            this.WriteElementString("SystemCheckRunState", "", this.Write7_EnumSystemCheckState(o.SystemCheckRunState));
            // Nested objects are passed with isNullable false, so a null SystemCheckTimeTable or
            // SystemCheckProgress produces no element at all rather than a nil element.
            this.Write9_SystemCheckTimeTable("SystemCheckTimeTable", "", o.SystemCheckTimeTable, false, false);
            this.Write10_SystemCheckProgress("SystemCheckProgress", "", o.SystemCheckProgress, false, false);
            // WriteElementString skips the element when the string is null. An empty string still
            // produces an empty element, so the two cases differ in the output.
            this.WriteElementString("SystemCheckLastResult", "", ((string)(o.SystemCheckLastResult)));
            this.WriteElementString("SystemCheckLastDateChecked", "", ((string)(o.SystemCheckLastDateChecked)));
            // Integer status values are written with XmlConvert, which uses invariant formatting:
            // -5 becomes "-5" whatever the current culture is.
            this.WriteElementStringRaw("ActionStatus", "", System.Xml.XmlConvert.ToString(((int)(o.ActionStatus))));
            this.WriteElementStringRaw("CautionStatus", "", System.Xml.XmlConvert.ToString(((int)(o.CautionStatus))));
            this.WriteElementStringRaw("AnalysisStatus", "", System.Xml.XmlConvert.ToString(((int)(o.AnalysisStatus))));
            this.WriteElementStringRaw("LightStatus", "", System.Xml.XmlConvert.ToString(((int)(o.LightStatus))));
            this.WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(((int)(o.Event))));
            // XmlConvert formats doubles with invariant culture: 12.5 becomes "12.5", NaN becomes
            // "NaN" and positive infinity becomes "INF", so no decimal comma can appear.
            this.WriteElementStringRaw("RunTime", "", System.Xml.XmlConvert.ToString(((double)(o.RunTime))));
            this.WriteElementStringRaw("CellTemperature_Actual", "", System.Xml.XmlConvert.ToString(((double)(o.CellTemperature_Actual))));
            this.WriteElementStringRaw("StopTime", "", System.Xml.XmlConvert.ToString(((double)(o.StopTime))));
            this.WriteElementStringRaw("CellTemperature", "", System.Xml.XmlConvert.ToString(((double)(o.CellTemperature))));
            this.WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString(((bool)(o.UseTemperatureControl))));
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((int)(o.Lamp))));
            this.WriteElementStringRaw("Acquire3D", "", System.Xml.XmlConvert.ToString(((bool)(o.Acquire3D))));
            this.WriteElementStringRaw("FromWavelength3D", "", System.Xml.XmlConvert.ToString(((double)(o.FromWavelength3D))));
            this.WriteElementStringRaw("ToWavelength3D", "", System.Xml.XmlConvert.ToString(((double)(o.ToWavelength3D))));
            // A null list writes no WavelengthSetting2DList element. An empty list writes an empty
            // wrapper element, which keeps "no list" and "empty list" apart in the XML.
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D> a_29_0 = o.WavelengthSetting2DList;
            if ((a_29_0 != null)) {
                this.WriteStartElement("WavelengthSetting2DList", "", null, false);
                for (int ai = 0; (ai < a_29_0.Count); ai = (ai + 1)) {
                    // Items are written with isNullable true, so a null entry becomes a nil
                    // MethodWavelengthSetting2D element and the number and order of entries are
                    // preserved.
                    this.Write13_MethodWavelengthSetting2D("MethodWavelengthSetting2D", "", a_29_0[ai], true, false);
                }
                this.WriteEndElement();
            }
            // Each value becomes its own double element: the list {0.5, 2} gives a Signal2DList
            // containing two elements, "0.5" and "2".
            global::System.Collections.Generic.List<double> a_32_0 = o.Signal2DList;
            if ((a_32_0 != null)) {
                this.WriteStartElement("Signal2DList", "", null, false);
                for (int ai = 0; (ai < a_32_0.Count); ai = (ai + 1)) {
                    this.WriteElementStringRaw("double", "", System.Xml.XmlConvert.ToString(((double)(a_32_0[ai]))));
                }
                this.WriteEndElement();
            }
            this.WriteElementStringRaw("ReferenceSignal", "", System.Xml.XmlConvert.ToString(((double)(o.ReferenceSignal))));
            this.WriteElementStringRaw("D2LampOperatingTime", "", System.Xml.XmlConvert.ToString(((int)(o.D2LampOperatingTime))));
            this.WriteElementStringRaw("WLampOperatingTime", "", System.Xml.XmlConvert.ToString(((int)(o.WLampOperatingTime))));
            // The flow-cell strings follow the same rule as the other strings: a null value leaves
            // its element out.
            this.WriteElementString("FlowCellType", "", ((string)(o.FlowCellType)));
            this.WriteElementString("FlowCellID", "", ((string)(o.FlowCellID)));
            this.WriteElementStringRaw("FlowCellFunction", "", System.Xml.XmlConvert.ToString(((int)(o.FlowCellFunction))));
            this.WriteElementStringRaw("FlowCellOpticalPathLength", "", System.Xml.XmlConvert.ToString(((double)(o.FlowCellOpticalPathLength))));
            this.WriteElementStringRaw("FlowCellVolume", "", System.Xml.XmlConvert.ToString(((double)(o.FlowCellVolume))));
            this.WriteElementStringRaw("FlowCellInletVolume", "", System.Xml.XmlConvert.ToString(((double)(o.FlowCellInletVolume))));
            this.WriteElementStringRaw("FlowCellOutletVolume", "", System.Xml.XmlConvert.ToString(((double)(o.FlowCellOutletVolume))));
            // ErrorDetail follows the rule for nested objects: when it is null, no ErrorDetail
            // element is written.
            this.Write17_ErrorDetailData("ErrorDetail", "", o.ErrorDetail, false, false);
            this.WriteElementStringRaw("RunHasBeenStarted", "", System.Xml.XmlConvert.ToString(((bool)(o.RunHasBeenStarted))));
            // Passing o closes the element that was opened for this same object by the
            // WriteStartElement call above.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one error detail record with the same steps as the StatusData writer: null
        /// handling, exact-type check unless needType is true, then the fields in a fixed order.
        /// </summary>
        private void Write17_ErrorDetailData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("ErrorDetailData", "");
            }
            // ModuleType is an enum nested inside ErrorDetailData and has its own mapping method.
            this.WriteElementString("ModuleType", "", this.Write14_ErrorModuleType(o.ModuleType));
            this.WriteElementString("Port", "", this.Write15_EnumModulePort(o.Port));
            this.WriteElementStringRaw("ErrorCode", "", System.Xml.XmlConvert.ToString(((int)(o.ErrorCode))));
            this.WriteElementString("SenderComponentID", "", this.Write16_EnumComponentID(o.SenderComponentID));
            this.WriteElementStringRaw("ErrorModuleID", "", System.Xml.XmlConvert.ToString(((int)(o.ErrorModuleID))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each listed EnumComponentID member to a string that matches its member name. Any
        /// other value throws instead of writing a number.
        /// </summary>
        private string Write16_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)(v))) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO:
                    s = "ISO";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE:
                    s = "BGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE:
                    s = "TGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE:
                    s = "LPGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP:
                    s = "BINPUMP";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER:
                    s = "SAMPLER";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN:
                    s = "OVEN";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV:
                    s = "UV";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF:
                    s = "RF";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD:
                    s = "AD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON:
                    s = "SYSCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA:
                    s = "PDA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON:
                    s = "SUBCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB:
                    s = "SUBCONB";
                    break;
                default:
                    // The value is cast to long and formatted with invariant culture, so an
                    // unlisted value such as 99 is reported as "99" together with the enum's full
                    // type name.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the four port members to single letters. Any other value, including a combined
        /// flags-style value, throws.
        /// </summary>
        private string Write15_EnumModulePort(global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort v) {
            string s = null;
            switch (((global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort)(v))) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A:
                    s = "A";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.B:
                    s = "B";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.C:
                    s = "C";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.D:
                    s = "D";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Maps every listed ErrorModuleType member to its name, so the element text for a module
        /// is the member name as written in the enum.
        /// </summary>
        private string Write14_ErrorModuleType(global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType v) {
            string s = null;
            switch (((global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType)(v))) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Unknown:
                    s = "Unknown";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.NoError:
                    s = "NoError";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SystemController:
                    s = "SystemController";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpA:
                    s = "PumpA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpB:
                    s = "PumpB";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpC:
                    s = "PumpC";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PumpD:
                    s = "PumpD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Autosampler:
                    s = "Autosampler";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.Oven:
                    s = "Oven";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.DetectorA:
                    s = "DetectorA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.DetectorB:
                    s = "DetectorB";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.FractionCollector:
                    s = "FractionCollector";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SubControllerA:
                    s = "SubControllerA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.SubControllerB:
                    s = "SubControllerB";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PDA:
                    s = "PDA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenB:
                    s = "OvenB";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenC:
                    s = "OvenC";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.OvenD:
                    s = "OvenD";
                    break;
                default:
                    // Reaching this branch means the value matches no listed member. The exception
                    // aborts the whole status document rather than writing a partial ModuleType
                    // element.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes one 2D wavelength setting. The same method serves every entry of
        /// WavelengthSetting2DList.
        /// </summary>
        private void Write13_MethodWavelengthSetting2D(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("MethodWavelengthSetting2D", "");
            }
            // ChromatogramType uses an enum declared in the MethodData type, so both status and
            // method data share this text mapping.
            this.WriteElementString("ChromatogramType", "", this.Write11_EnumChromatogramType(o.ChromatogramType));
            this.WriteElementStringRaw("ChannelNumber", "", System.Xml.XmlConvert.ToString(((int)(o.ChannelNumber))));
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            this.WriteElementStringRaw("FromWavelength", "", System.Xml.XmlConvert.ToString(((double)(o.FromWavelength))));
            this.WriteElementStringRaw("ToWavelength", "", System.Xml.XmlConvert.ToString(((double)(o.ToWavelength))));
            this.WriteElementStringRaw("Bandwidth", "", System.Xml.XmlConvert.ToString(((double)(o.Bandwidth))));
            // Acquire and UseReference are written as "true" or "false" through XmlConvert.
            this.WriteElementStringRaw("Acquire", "", System.Xml.XmlConvert.ToString(((bool)(o.Acquire))));
            this.WriteElementStringRaw("UseReference", "", System.Xml.XmlConvert.ToString(((bool)(o.UseReference))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Only three chromatogram types are mapped. Adding a member to the enum without adding a
        /// case here makes writing that value throw.
        /// </summary>
        private string Write11_EnumChromatogramType(global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType v) {
            string s = null;
            switch (((global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType)(v))) {
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Absorbance:
                    s = "Absorbance";
                    break;
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.MaxPlot:
                    s = "MaxPlot";
                    break;
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.Average:
                    s = "Average";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the system-check progress as two integer elements, CurrentStep and
        /// CurrentElapsed.
        /// </summary>
        private void Write10_SystemCheckProgress(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckProgress))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("SystemCheckProgress", "");
            }
            this.WriteElementStringRaw("CurrentStep", "", System.Xml.XmlConvert.ToString(((int)(o.CurrentStep))));
            this.WriteElementStringRaw("CurrentElapsed", "", System.Xml.XmlConvert.ToString(((int)(o.CurrentElapsed))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the system-check timetable as a Components wrapper containing one Component
        /// element for each array entry.
        /// </summary>
        private void Write9_SystemCheckTimeTable(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("SystemCheckTimeTable", "");
            }
            global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a_2_0 = o.Components;
            // A null Components array writes no wrapper element. An empty array writes an empty
            // Components element.
            if ((a_2_0 != null)) {
                this.WriteStartElement("Components", "", null, false);
                for (int ai = 0; (ai < a_2_0.Length); ai = (ai + 1)) {
                    // Entries are written with isNullable true, so a null array slot becomes a nil
                    // Component element rather than being dropped.
                    this.Write8_SystemCheckComponent("Component", "", a_2_0[ai], true, false);
                }
                this.WriteEndElement();
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one timetable component. Name is omitted when it is null, and EstimatedTime is
        /// always written as an integer.
        /// </summary>
        private void Write8_SystemCheckComponent(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                this.WriteXsiType("SystemCheckComponent", "");
            }
            this.WriteElementString("Name", "", ((string)(o.Name)));
            this.WriteElementStringRaw("EstimatedTime", "", System.Xml.XmlConvert.ToString(((int)(o.EstimatedTime))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the four system-check states to their member names. Any other value throws.
        /// </summary>
        private string Write7_EnumSystemCheckState(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState v) {
            string s = null;
            switch (((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState)(v))) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Idle:
                    s = "Idle";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Running:
                    s = "Running";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Stopping:
                    s = "Stopping";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState.Error:
                    s = "Error";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumSystemCheckState");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the device error state to text. The strings keep the "e" prefix of the member
        /// names, for example eNoError.
        /// </summary>
        private string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)(v))) {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown:
                    s = "eUnknown";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eError:
                    s = "eError";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError:
                    s = "eNoError";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the seven run-state members to their names, from eUnknown through eRPostrun. Any
        /// other value throws.
        /// </summary>
        private string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (((global::Calvetix.UniversalControl.Types.EDeviceRunStates)(v))) {
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown:
                    s = "eUnknown";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby:
                    s = "eRStandby";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle:
                    s = "eRIdle";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun:
                    s = "eRPrerun";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting:
                    s = "eRInjecting";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun:
                    s = "eRRun";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun:
                    s = "eRPostrun";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the three ready states to their member names.
        /// </summary>
        private string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)(v))) {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown:
                    s = "eUnknown";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady:
                    s = "eReady";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady:
                    s = "eNotReady";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the four connection states to their member names. Any other value throws with the
        /// numeric value and the enum type name.
        /// </summary>
        private string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)(v))) {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized:
                    s = "eNotInitialized";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline:
                    s = "eOnline";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline:
                    s = "eOffline";
                    break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor:
                    s = "eMonitor";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }
        
        /// <summary>
        /// The base class requires this override. Nothing is registered here, so writing never
        /// reaches a custom callback.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
