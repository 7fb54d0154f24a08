#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.OptionalSettingsType {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using Calvetix.BELRARO.CBM20A.CommonData;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public class XmlSerializationWriterOptionalSettingsType : XmlSerializationWriter {
        
        public void Write6_OptionalSettings(object o) {
            WriteStartDocument();
            if ((object)(o) == null) {
                WriteNullTagLiteral(@"OptionalSettings", @"");
                return;
            }
            TopLevelElement();
            Write5_OptionalSettingsType(@"OptionalSettings", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType)(o)), true, false);
        }
        
        void Write5_OptionalSettingsType(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            System.Type t = needType ? typeof(global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType) : o.GetType();
            if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OptionalSettingsType", @"");
            global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[] a = ((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[])o.SupportedPressureUnitTypes);
            if (a != null) {
                WriteStartElement(@"SupportedPressureUnitTypes", @"", null, false);
                for (int ia = 0; ia < a.Length; ia++) {
                    WriteElementString(@"EnumPressureUnitType", @"", Write1_EnumPressureUnitType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType)a[ia])));
                }
                WriteEndElement();
            }
            WriteElementString(@"NonInteractiveSystemCheckActionEnabled", @"", XmlConvert.ToString((bool)((bool)o.NonInteractiveSystemCheckActionEnabled)));
            WriteElementString(@"ConnectActionEnabled", @"", XmlConvert.ToString((bool)((bool)o.ConnectActionEnabled)));
            WriteElementString(@"AuxRangeSettingsEbabled", @"", XmlConvert.ToString((bool)((bool)o.AuxRangeSettingsEbabled)));
            WriteElementString(@"TimeProgramCommentEnabled", @"", XmlConvert.ToString((bool)((bool)o.TimeProgramCommentEnabled)));
            WriteElementString(@"PretreatmentProgramProgramModeEnabled", @"", XmlConvert.ToString((bool)((bool)o.PretreatmentProgramProgramModeEnabled)));
            WriteElementString(@"PretreatmentOptimizationEnabled", @"", XmlConvert.ToString((bool)((bool)o.PretreatmentOptimizationEnabled)));
            WriteElementString(@"OfflineAutoConfigurationEnabled", @"", XmlConvert.ToString((bool)((bool)o.OfflineAutoConfigurationEnabled)));
            WriteElementString(@"VirtualAutoConfigurationEnabled", @"", XmlConvert.ToString((bool)((bool)o.VirtualAutoConfigurationEnabled)));
            WriteElementString(@"SupportedVirtualSysconTypes", @"", ((string)o.SupportedVirtualSysconTypes));
            WriteElementString(@"SupportedVirtualPumpTypes", @"", ((string)o.SupportedVirtualPumpTypes));
            WriteElementString(@"SupportedVirtualSamplerTypes", @"", ((string)o.SupportedVirtualSamplerTypes));
            WriteElementString(@"SupportedVirtualOvenTypes", @"", ((string)o.SupportedVirtualOvenTypes));
            WriteElementString(@"SupportedVirtualDetectorTypes", @"", ((string)o.SupportedVirtualDetectorTypes));
            WriteElementString(@"SupportedVirtualAnalogTypes", @"", ((string)o.SupportedVirtualAnalogTypes));
            WriteElementString(@"SupportedVirtualSubControllerTypes", @"", ((string)o.SupportedVirtualSubControllerTypes));
            global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[] a1 = ((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[])o.SupportedSystemTypes);
            if (a1 != null) {
                WriteStartElement(@"SupportedSystemTypes", @"", null, false);
                for (int ia = 0; ia < a1.Length; ia++) {
                    WriteElementString(@"EnumSystemType", @"", Write2_EnumSystemType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType)a1[ia])));
                }
                WriteEndElement();
            }
            WriteElementString(@"ReportMode", @"", Write3_EnumReportMode(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode)o.ReportMode)));
            WriteElementString(@"SystemCheckResultStoreFolder", @"", ((string)o.SystemCheckResultStoreFolder));
            WriteElementString(@"SupportedVirtualPDADetectorTypes", @"", ((string)o.SupportedVirtualPDADetectorTypes));
            WriteElementString(@"HelpFileName", @"", ((string)o.HelpFileName));
            WriteEndElement(o);
        }
        
        string Write3_EnumReportMode(global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.Report: s = @"Report"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.ShowHidden: s = @"ShowHidden"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode");
            }
            return s;
        }
        
        string Write2_EnumSystemType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Nexera: s = @"Nexera"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Prominence: s = @"Prominence"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType");
            }
            return s;
        }
        
        string Write1_EnumPressureUnitType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf: s = @"Unit_kgf"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi: s = @"Unit_psi"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa: s = @"Unit_MPa"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar: s = @"Unit_bar"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public class XmlSerializationReaderOptionalSettingsType : XmlSerializationReader {
        
        private string id4_SupportedPressureUnitTypes;
        
        private string id20_Item;
        
        private string id3_OptionalSettingsType;
        
        private string id24_SystemCheckResultStoreFolder;
        
        private string id10_Item;
        
        private string id15_SupportedVirtualPumpTypes;
        
        private string id22_EnumSystemType;
        
        private string id1_OptionalSettings;
        
        private string id6_Item;
        
        private string id17_SupportedVirtualOvenTypes;
        
        private string id2_Item;
        
        private string id7_ConnectActionEnabled;
        
        private string id23_ReportMode;
        
        private string id13_Item;
        
        private string id18_SupportedVirtualDetectorTypes;
        
        private string id26_HelpFileName;
        
        private string id8_AuxRangeSettingsEbabled;
        
        private string id19_SupportedVirtualAnalogTypes;
        
        private string id14_SupportedVirtualSysconTypes;
        
        private string id16_SupportedVirtualSamplerTypes;
        
        private string id9_TimeProgramCommentEnabled;
        
        private string id12_Item;
        
        private string id21_SupportedSystemTypes;
        
        private string id5_EnumPressureUnitType;
        
        private string id11_Item;
        
        private string id25_Item;
        
        public object Read6_OptionalSettings() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object) Reader.LocalName == (object)id1_OptionalSettings) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read5_OptionalSettingsType(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":OptionalSettings");
            }
            return (object)o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType Read5_OptionalSettingsType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_OptionalSettingsType) && ((object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else
                throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType o = new global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType();
            bool[] paramsRead = new bool[21];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (((object) Reader.LocalName == (object)id4_SupportedPressureUnitTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        if (!ReadNull()) {
                            global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[] a_0 = null;
                            int ca_0 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object) Reader.LocalName == (object)id5_EnumPressureUnitType) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                                            a_0 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[])EnsureArrayIndex(a_0, ca_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType));a_0[ca_0++] = Read1_EnumPressureUnitType(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":EnumPressureUnitType");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":EnumPressureUnitType");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            o.@SupportedPressureUnitTypes = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[])ShrinkArray(a_0, ca_0, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType), false);
                        }
                    }
                    else if ((!paramsRead[1]) && ((object) Reader.LocalName == (object)id6_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@NonInteractiveSystemCheckActionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2]) && ((object) Reader.LocalName == (object)id7_ConnectActionEnabled) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ConnectActionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3]) && ((object) Reader.LocalName == (object)id8_AuxRangeSettingsEbabled) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@AuxRangeSettingsEbabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4]) && ((object) Reader.LocalName == (object)id9_TimeProgramCommentEnabled) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@TimeProgramCommentEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if ((!paramsRead[5]) && ((object) Reader.LocalName == (object)id10_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PretreatmentProgramProgramModeEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if ((!paramsRead[6]) && ((object) Reader.LocalName == (object)id11_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@PretreatmentOptimizationEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if ((!paramsRead[7]) && ((object) Reader.LocalName == (object)id12_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@OfflineAutoConfigurationEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if ((!paramsRead[8]) && ((object) Reader.LocalName == (object)id13_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@VirtualAutoConfigurationEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if ((!paramsRead[9]) && ((object) Reader.LocalName == (object)id14_SupportedVirtualSysconTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualSysconTypes = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if ((!paramsRead[10]) && ((object) Reader.LocalName == (object)id15_SupportedVirtualPumpTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualPumpTypes = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if ((!paramsRead[11]) && ((object) Reader.LocalName == (object)id16_SupportedVirtualSamplerTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualSamplerTypes = Reader.ReadElementString();
                        paramsRead[11] = true;
                    }
                    else if ((!paramsRead[12]) && ((object) Reader.LocalName == (object)id17_SupportedVirtualOvenTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualOvenTypes = Reader.ReadElementString();
                        paramsRead[12] = true;
                    }
                    else if ((!paramsRead[13]) && ((object) Reader.LocalName == (object)id18_SupportedVirtualDetectorTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualDetectorTypes = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if ((!paramsRead[14]) && ((object) Reader.LocalName == (object)id19_SupportedVirtualAnalogTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualAnalogTypes = Reader.ReadElementString();
                        paramsRead[14] = true;
                    }
                    else if ((!paramsRead[15]) && ((object) Reader.LocalName == (object)id20_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualSubControllerTypes = Reader.ReadElementString();
                        paramsRead[15] = true;
                    }
                    else if (((object) Reader.LocalName == (object)id21_SupportedSystemTypes) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        if (!ReadNull()) {
                            global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[] a_16 = null;
                            int ca_16 = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object) Reader.LocalName == (object)id22_EnumSystemType) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                                            a_16 = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[])EnsureArrayIndex(a_16, ca_16, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType));a_16[ca_16++] = Read2_EnumSystemType(Reader.ReadElementString());
                                        }
                                        else {
                                            UnknownNode(null, @":EnumSystemType");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":EnumSystemType");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            o.@SupportedSystemTypes = (global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[])ShrinkArray(a_16, ca_16, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType), false);
                        }
                    }
                    else if ((!paramsRead[17]) && ((object) Reader.LocalName == (object)id23_ReportMode) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ReportMode = Read3_EnumReportMode(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if ((!paramsRead[18]) && ((object) Reader.LocalName == (object)id24_SystemCheckResultStoreFolder) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemCheckResultStoreFolder = Reader.ReadElementString();
                        paramsRead[18] = true;
                    }
                    else if ((!paramsRead[19]) && ((object) Reader.LocalName == (object)id25_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SupportedVirtualPDADetectorTypes = Reader.ReadElementString();
                        paramsRead[19] = true;
                    }
                    else if ((!paramsRead[20]) && ((object) Reader.LocalName == (object)id26_HelpFileName) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@HelpFileName = Reader.ReadElementString();
                        paramsRead[20] = true;
                    }
                    else {
                        UnknownNode((object)o, @":SupportedPressureUnitTypes, :NonInteractiveSystemCheckActionEnabled, :ConnectActionEnabled, :AuxRangeSettingsEbabled, :TimeProgramCommentEnabled, :PretreatmentProgramProgramModeEnabled, :PretreatmentOptimizationEnabled, :OfflineAutoConfigurationEnabled, :VirtualAutoConfigurationEnabled, :SupportedVirtualSysconTypes, :SupportedVirtualPumpTypes, :SupportedVirtualSamplerTypes, :SupportedVirtualOvenTypes, :SupportedVirtualDetectorTypes, :SupportedVirtualAnalogTypes, :SupportedVirtualSubControllerTypes, :SupportedSystemTypes, :ReportMode, :SystemCheckResultStoreFolder, :SupportedVirtualPDADetectorTypes, :HelpFileName");
                    }
                }
                else {
                    UnknownNode((object)o, @":SupportedPressureUnitTypes, :NonInteractiveSystemCheckActionEnabled, :ConnectActionEnabled, :AuxRangeSettingsEbabled, :TimeProgramCommentEnabled, :PretreatmentProgramProgramModeEnabled, :PretreatmentOptimizationEnabled, :OfflineAutoConfigurationEnabled, :VirtualAutoConfigurationEnabled, :SupportedVirtualSysconTypes, :SupportedVirtualPumpTypes, :SupportedVirtualSamplerTypes, :SupportedVirtualOvenTypes, :SupportedVirtualDetectorTypes, :SupportedVirtualAnalogTypes, :SupportedVirtualSubControllerTypes, :SupportedSystemTypes, :ReportMode, :SystemCheckResultStoreFolder, :SupportedVirtualPDADetectorTypes, :HelpFileName");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode Read3_EnumReportMode(string s) {
            switch (s) {
                case @"Report": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.Report;
                case @"ShowHidden": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.ShowHidden;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode));
            }
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType Read2_EnumSystemType(string s) {
            switch (s) {
                case @"Nexera": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Nexera;
                case @"Prominence": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Prominence;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType));
            }
        }
        
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType Read1_EnumPressureUnitType(string s) {
            switch (s) {
                case @"Unit_kgf": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf;
                case @"Unit_psi": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi;
                case @"Unit_MPa": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa;
                case @"Unit_bar": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType));
            }
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            id4_SupportedPressureUnitTypes = Reader.NameTable.Add(@"SupportedPressureUnitTypes");
            id20_Item = Reader.NameTable.Add(@"SupportedVirtualSubControllerTypes");
            id3_OptionalSettingsType = Reader.NameTable.Add(@"OptionalSettingsType");
            id24_SystemCheckResultStoreFolder = Reader.NameTable.Add(@"SystemCheckResultStoreFolder");
            id10_Item = Reader.NameTable.Add(@"PretreatmentProgramProgramModeEnabled");
            id15_SupportedVirtualPumpTypes = Reader.NameTable.Add(@"SupportedVirtualPumpTypes");
            id22_EnumSystemType = Reader.NameTable.Add(@"EnumSystemType");
            id1_OptionalSettings = Reader.NameTable.Add(@"OptionalSettings");
            id6_Item = Reader.NameTable.Add(@"NonInteractiveSystemCheckActionEnabled");
            id17_SupportedVirtualOvenTypes = Reader.NameTable.Add(@"SupportedVirtualOvenTypes");
            id2_Item = Reader.NameTable.Add(@"");
            id7_ConnectActionEnabled = Reader.NameTable.Add(@"ConnectActionEnabled");
            id23_ReportMode = Reader.NameTable.Add(@"ReportMode");
            id13_Item = Reader.NameTable.Add(@"VirtualAutoConfigurationEnabled");
            id18_SupportedVirtualDetectorTypes = Reader.NameTable.Add(@"SupportedVirtualDetectorTypes");
            id26_HelpFileName = Reader.NameTable.Add(@"HelpFileName");
            id8_AuxRangeSettingsEbabled = Reader.NameTable.Add(@"AuxRangeSettingsEbabled");
            id19_SupportedVirtualAnalogTypes = Reader.NameTable.Add(@"SupportedVirtualAnalogTypes");
            id14_SupportedVirtualSysconTypes = Reader.NameTable.Add(@"SupportedVirtualSysconTypes");
            id16_SupportedVirtualSamplerTypes = Reader.NameTable.Add(@"SupportedVirtualSamplerTypes");
            id9_TimeProgramCommentEnabled = Reader.NameTable.Add(@"TimeProgramCommentEnabled");
            id12_Item = Reader.NameTable.Add(@"OfflineAutoConfigurationEnabled");
            id21_SupportedSystemTypes = Reader.NameTable.Add(@"SupportedSystemTypes");
            id5_EnumPressureUnitType = Reader.NameTable.Add(@"EnumPressureUnitType");
            id11_Item = Reader.NameTable.Add(@"PretreatmentOptimizationEnabled");
            id25_Item = Reader.NameTable.Add(@"SupportedVirtualPDADetectorTypes");
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderOptionalSettingsType();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterOptionalSettingsType();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType::OptionalSettings:True:"] = @"Read6_OptionalSettings";
                    if ((readMethods == null)) readMethods = _tmp;
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType::OptionalSettings:True:"] = @"Write6_OptionalSettings";
                    if ((writeMethods == null)) writeMethods = _tmp;
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType::OptionalSettings:True:", new OptionalSettingsTypeSerializer());
                    if ((typedSerializers == null)) typedSerializers = _tmp;
                }
                return this.typedSerializers;
            }
        }
        
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType))) {
                return true;
            }
            return false;
        }
        
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType))) {
                return new OptionalSettingsTypeSerializer();
            }
            return null;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderOptionalSettingsType();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterOptionalSettingsType();
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4952")]
    public sealed class OptionalSettingsTypeSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"OptionalSettings", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterOptionalSettingsType)writer).Write6_OptionalSettings(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderOptionalSettingsType)reader).Read6_OptionalSettings();
        }
    }
}

#pragma warning restore 1591
