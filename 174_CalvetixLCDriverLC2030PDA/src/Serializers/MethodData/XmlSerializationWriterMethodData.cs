/*
 * Turns a MethodData object into XML whose root element is CombinedPDAMethod, using the helper
 * calls inherited from XmlSerializationWriter. Write13_CombinedPDAMethod is the entry point: it
 * starts the document and passes the object to Write12_MethodData. Write12_MethodData writes a
 * Version attribute, then every setting as a child element in the order its statements appear. It
 * hands the two settings lists to Write6_MethodWavelengthSetting2D and
 * Write8_MethodWavelengthSettingAnalog. Each enum value goes through a small switch method that
 * returns the member's name as text, so the element names, their order and those enum spellings
 * together fix the XML shape this writer produces.
 */
namespace Calvetix.LCDriver.LC2030.PDA.Serializers.MethodData {
    using System.Xml.Serialization;
    

    /// <summary>
    /// The base class's Writer must already point at an XmlWriter before Write13_CombinedPDAMethod
    /// is called, because every Write call below writes through it.
    /// </summary>
    public class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A null argument still yields a complete document: an empty CombinedPDAMethod element
        /// marked xsi:nil="true", and nothing else. A non-null argument is cast to MethodData, so
        /// any other type fails with an InvalidCastException before any element is written.
        /// needType is false, so Write12_MethodData also rejects instances of types derived from
        /// MethodData.
        /// </summary>
        public void Write13_CombinedPDAMethod(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CombinedPDAMethod", @"");
                return;
            }
            this.TopLevelElement();
            this.Write12_MethodData(@"CombinedPDAMethod", @"", ((global::Calvetix.LCDriver.LC2030.PDA.MethodData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns are the element name and namespace to write. isNullable decides whether a null
        /// object leaves a nil element or no trace at all. needType false demands the exact
        /// MethodData type, while needType true accepts any runtime type and records it with
        /// xsi:type.
        /// </summary>
        private void Write12_MethodData(string n, string ns, global::Calvetix.LCDriver.LC2030.PDA.MethodData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Comparing the exact runtime type means a subclass instance throws here instead of
            // being written with only the MethodData members listed below.
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.PDA.MethodData))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            // The start tag must be open before the attribute on the following lines, because
            // attributes can only be added to an element that has no content written yet.
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"MethodData", @"");
            }
            // XmlConvert formats with invariant culture, so a Version of 3 becomes the attribute
            // Version="3" whatever the machine's locale.
            this.WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(((global::System.Int32)(o.@Version))))));
            // Enum members are written by name, not number: Type and Model each go through their
            // switch method, which throws for a value with no matching case.
            this.WriteElementString(@"Type", @"", this.Write1_EnumComponentID(((global::Calvetix.LCDriver.CommonData.EnumComponentID)(o.@Type))));
            this.WriteElementString(@"Model", @"", this.Write2_EnumIntegratedLCModel(((global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)(o.@Model))));
            // WriteElementString escapes its text, so XML held in ConfigurationXml is stored as
            // character data. For example, "<a/>" appears as "&lt;a/&gt;" rather than as nested
            // elements.
            this.WriteElementString(@"ConfigurationXml", @"", ((global::System.String)(o.@ConfigurationXml)));
            // The Raw variant skips escaping, which is sound here because XmlConvert output for
            // booleans and numbers contains no markup characters. For example, true is written as
            // "true".
            this.WriteElementStringRaw(@"UseAcquisitionStopTime", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@UseAcquisitionStopTime))));
            // XmlConvert writes doubles in round-trip form with a dot decimal separator. For
            // example, 12.5 becomes "12.5" and positive infinity becomes "INF".
            this.WriteElementStringRaw(@"AcquisitionStopTime", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@AcquisitionStopTime))));
            {
                // A null list writes no WavelengthSetting2DList element at all, while an empty
                // list writes an empty wrapper element. A reader can therefore tell the two cases
                // apart.
                global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D> a = ((global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D>)(o.@WavelengthSetting2DList));
                if ((a != null)) {
                    this.WriteStartElement(@"WavelengthSetting2DList", @"", null, false);
                    // Items are written by index, so their order in the XML matches the list
                    // order. A null entry becomes a nil MethodWavelengthSetting2D element because
                    // isNullable is passed as true.
                    for (int ia = 0; ((ia < a.Count)); ia = ((int)((ia + 1)))) {
                        this.Write6_MethodWavelengthSetting2D(@"MethodWavelengthSetting2D", @"", ((global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D)(a[ia])), true, false);
                    }
                    this.WriteEndElement();
                }
            }
            // SamplingRateSelectMode is cast to Int32 and written as a plain number, unlike the
            // fields that go through an enum-name switch.
            this.WriteElementStringRaw(@"SamplingRateSelectMode", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@SamplingRateSelectMode))));
            this.WriteElementStringRaw(@"SamplingPeriod", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@SamplingPeriod))));
            this.WriteElementStringRaw(@"TimeConstant_NoFilter", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@TimeConstant_NoFilter))));
            // TimeConstantType is the enum type nested in MethodData. Write7_EnumTimeConstantType
            // accepts only Fast, Standard, Slow and Other.
            this.WriteElementString(@"TimeConstantType", @"", this.Write7_EnumTimeConstantType(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType)(o.@TimeConstantType))));
            this.WriteElementStringRaw(@"TimeConstant", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@TimeConstant))));
            this.WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@UseTemperatureControl))));
            this.WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@CellTemperature))));
            this.WriteElementStringRaw(@"Acquire3D", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@Acquire3D))));
            this.WriteElementStringRaw(@"FromWavelength3D", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@FromWavelength3D))));
            this.WriteElementStringRaw(@"ToWavelength3D", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@ToWavelength3D))));
            this.WriteElementStringRaw(@"Step", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@Step))));
            this.WriteElementStringRaw(@"ReferenceWavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@ReferenceWavelength))));
            this.WriteElementStringRaw(@"ReferenceBandwidth", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@ReferenceBandwidth))));
            this.WriteElementStringRaw(@"OutputReferenceChannel", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@OutputReferenceChannel))));
            {
                // AnalogSettingList follows the same rules as WavelengthSetting2DList: null means
                // no wrapper element, empty means an empty wrapper, and null entries become nil
                // elements.
                global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog> a0 = ((global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog>)(o.@AnalogSettingList));
                if ((a0 != null)) {
                    this.WriteStartElement(@"AnalogSettingList", @"", null, false);
                    for (int ia0 = 0; ((ia0 < a0.Count)); ia0 = ((int)((ia0 + 1)))) {
                        this.Write8_MethodWavelengthSettingAnalog(@"MethodWavelengthSettingAnalog", @"", ((global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog)(a0[ia0])), true, false);
                    }
                    this.WriteEndElement();
                }
            }
            // AnalogUseReference comes after the analog list, so it is a sibling of
            // AnalogSettingList rather than a child of it.
            this.WriteElementStringRaw(@"AnalogUseReference", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@AnalogUseReference))));
            this.WriteElementString(@"Lamp", @"", this.Write9_EnumLampType(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType)(o.@Lamp))));
            this.WriteElementString(@"SlitWidth", @"", this.Write10_EnumSlitWidthType(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType)(o.@SlitWidth))));
            this.WriteElementString(@"Polarity", @"", this.Write11_EnumPolarity(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity)(o.@Polarity))));
            // Closes the element opened for n. Everything from Version through Polarity therefore
            // sits inside that one element.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Each switch of this shape returns the member's name as text. Any value outside the
        /// listed cases, such as (EnumPolarity)7, throws an invalid-enum exception naming "7" and
        /// the enum's full type name. Combined or unnamed values are never written.
        /// </summary>
        private string Write11_EnumPolarity(global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity.Reversed: s = @"Reversed"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity.Positive: s = @"Positive"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumPolarity");
            }
            return s;
        }
        
        /// <summary>
        /// Only Narrow and Wide are accepted; any other slit width value throws instead of
        /// producing text.
        /// </summary>
        private string Write10_EnumSlitWidthType(global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType.Narrow: s = @"Narrow"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType.Wide: s = @"Wide"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumSlitWidthType");
            }
            return s;
        }
        
        /// <summary>
        /// Lamp accepts four named states, and D2_W is written with its underscore intact.
        /// </summary>
        private string Write9_EnumLampType(global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.Off: s = @"Off"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.D2: s = @"D2"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.W: s = @"W"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType.D2_W: s = @"D2_W"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumLampType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes one analog output setting. Its null and exact-type rules match those of
        /// Write12_MethodData. Unlike the 2D setting it ends with OutputRange and has no Acquire or
        /// UseReference element.
        /// </summary>
        private void Write8_MethodWavelengthSettingAnalog(string n, string ns, global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSettingAnalog))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"MethodWavelengthSettingAnalog", @"");
            }
            // Write3_EnumChromatogramType is shared with the 2D setting, so both kinds of setting
            // spell the chromatogram type the same way.
            this.WriteElementString(@"ChromatogramType", @"", this.Write3_EnumChromatogramType(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType)(o.@ChromatogramType))));
            this.WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@ChannelNumber))));
            this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@Wavelength))));
            this.WriteElementStringRaw(@"FromWavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@FromWavelength))));
            this.WriteElementStringRaw(@"ToWavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@ToWavelength))));
            this.WriteElementStringRaw(@"Bandwidth", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@Bandwidth))));
            // OutputRange is a plain integer element and is the last child of each analog setting.
            this.WriteElementStringRaw(@"OutputRange", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@OutputRange))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// The chromatogram type must be Absorbance, MaxPlot or Average; any other value throws,
        /// and this aborts the whole document partway through.
        /// </summary>
        private string Write3_EnumChromatogramType(global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Absorbance: s = @"Absorbance"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.MaxPlot: s = @"MaxPlot"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Average: s = @"Average"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType");
            }
            return s;
        }
        
        /// <summary>
        /// Other is a named member and is written as "Other". It is separate from the default
        /// branch, which throws for unnamed values.
        /// </summary>
        private string Write7_EnumTimeConstantType(global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Fast: s = @"Fast"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Standard: s = @"Standard"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Slow: s = @"Slow"; break;
                case global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType.Other: s = @"Other"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumTimeConstantType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes one 2D wavelength setting. It uses the same null handling and exact-type rule as
        /// the other element writers, then writes its fields in a fixed order ending with Acquire
        /// and UseReference.
        /// </summary>
        private void Write6_MethodWavelengthSetting2D(string n, string ns, global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"MethodWavelengthSetting2D", @"");
            }
            this.WriteElementString(@"ChromatogramType", @"", this.Write3_EnumChromatogramType(((global::Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType)(o.@ChromatogramType))));
            this.WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)(o.@ChannelNumber))));
            this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@Wavelength))));
            this.WriteElementStringRaw(@"FromWavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@FromWavelength))));
            this.WriteElementStringRaw(@"ToWavelength", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@ToWavelength))));
            this.WriteElementStringRaw(@"Bandwidth", @"", System.Xml.XmlConvert.ToString(((global::System.Double)(o.@Bandwidth))));
            // Acquire and UseReference are written as "true" or "false" through XmlConvert, just
            // as the boolean fields of the method are.
            this.WriteElementStringRaw(@"Acquire", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@Acquire))));
            this.WriteElementStringRaw(@"UseReference", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)(o.@UseReference))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Every listed model is written under its own member name. A model value added to the enum
        /// without a case here would throw when written.
        /// </summary>
        private string Write2_EnumIntegratedLCModel(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Component IDs are written by member name, such as "PDA" or "IntegratedLC". Any value
        /// without a case throws.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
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
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Left empty because this writer writes every object inline and so registers no callbacks.
        /// The override exists only because the base class declares the method abstract.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
