/*
 * Turns a PDA method-settings object into an XML document rooted at a PDAMethod element, using the
 * XmlSerializationWriter base class to write elements and attributes. Write10_PDAMethod opens the
 * document and passes the root object to Write9_MethodData, which writes one attribute and then a
 * fixed sequence of child elements. It hands each entry of the two settings lists to Write6 or
 * Write7, and each enum field to a helper that turns the value into its member name. The order of
 * the calls is the order of the elements in the output, so moving a call moves its element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Calvetix.BELRARO.CBM20A.PDA.Serializers.MethodData {
    /// <remarks/>
    public class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <remarks/>
        public void Write10_PDAMethod(object o) {
            // Starts the document before any element is written, so a null root still yields a
            // well-formed document.
            WriteStartDocument();
            // A null root produces an empty PDAMethod element marked xsi:nil instead of empty
            // output.
            if (o == null) {
                WriteNullTagLiteral(@"PDAMethod", @"");
                return;
            }
            // Marks the next element as the top-level one, so the base class can put its namespace
            // declarations on the root element.
            TopLevelElement();
            // The cast throws if the argument is not a MethodData. Passing isNullable true and
            // needType false gives the root the fixed name PDAMethod and no xsi:type attribute.
            Write9_MethodData(@"PDAMethod", @"", ((global::Calvetix.BELRARO.CBM20A.PDA.MethodData)o), true, false);
        }

        /// <summary>
        /// Writes one MethodData as element n in namespace ns. For a null object, isNullable
        /// decides between an xsi:nil element and writing nothing. needType adds
        /// xsi:type="MethodData" to the start tag.
        /// </summary>
        private void Write9_MethodData(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.MethodData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type attribute a derived object could not be told apart on output, so
            // only the exact MethodData type is accepted and anything else throws.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodData)) {
                    throw CreateUnknownTypeException(o);
                }

            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version is the only attribute. It has to be written before any child element,
            // because attributes can only follow the open start tag.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Version)));
            // Enum fields go through a helper that returns the member name. An undefined value
            // throws before this element is written, which leaves the document partly written.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.@Type)));
            WriteElementString(@"Model", @"", Write2_EnumPDAType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType)o.@Model)));
            // WriteElementString escapes its text, so any markup held in ConfigurationXml is
            // stored as character data, not as nested elements.
            WriteElementString(@"ConfigurationXml", @"", ((global::System.String)o.@ConfigurationXml));
            // The raw variant writes the text without escaping. XmlConvert produces
            // culture-invariant text such as "true", "12.5", "NaN" or "INF", so a value like 12.5
            // is written as "12.5" even where the local culture uses a comma.
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseAcquisitionStopTime)));
            WriteElementStringRaw(@"AcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@AcquisitionStopTime)));
            {
                // A null list writes no WavelengthSetting2DList element at all, while an empty
                // list writes an empty one. The two cases stay distinguishable in the XML.
                global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D> a = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D>)((global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D>)o.@WavelengthSetting2DList);
                if (a != null) {
                    WriteStartElement(@"WavelengthSetting2DList", @"", null, false);
                    // The loop walks the list by index up to its current Count, so entries are
                    // written in list order.
                    for (int ia = 0; ia < ((global::System.Collections.ICollection)a).Count; ia++) {
                        // Each entry becomes a MethodWavelengthSetting2D element. Because
                        // isNullable is true, a null entry is written as an xsi:nil element and
                        // the position is kept. For example, a three-item list with a null middle
                        // entry yields three children, the second one nil.
                        Write6_MethodWavelengthSetting2D(@"MethodWavelengthSetting2D", @"", ((global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D)a[ia]), true, false);
                    }
                    WriteEndElement();
                }
            }
            // Integer fields are cast to Int32 and written as invariant-culture digits, for
            // example 10 becomes "10".
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SamplingRateSelectMode)));
            WriteElementStringRaw(@"SamplingRate", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SamplingRate)));
            // No cast is applied here, so the XmlConvert.ToString overload is chosen by the
            // property's declared type.
            WriteElementStringRaw(@"TimeConstant_NoFilter", @"", System.Xml.XmlConvert.ToString(o.@TimeConstant_NoFilter));
            WriteElementStringRaw(@"TimeConstantMode", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@TimeConstantMode)));
            WriteElementStringRaw(@"TimeConstant", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@TimeConstant)));
            WriteElementStringRaw(@"Acquire3D", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@Acquire3D)));
            WriteElementStringRaw(@"FromWavelength3D", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@FromWavelength3D)));
            WriteElementStringRaw(@"ToWavelength3D", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ToWavelength3D)));
            WriteElementStringRaw(@"Step", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Step)));
            WriteElementStringRaw(@"ReferenceWavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ReferenceWavelength)));
            WriteElementStringRaw(@"ReferenceBandwidth", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ReferenceBandwidth)));
            WriteElementStringRaw(@"OutputReferenceChannel", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@OutputReferenceChannel)));
            {
                // Follows the same pattern as the 2D list: a null list is omitted, an empty list
                // gives an empty wrapper element, and a null entry gives an xsi:nil child.
                global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog> a = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog>)((global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog>)o.@AnalogSettingList);
                if (a != null) {
                    WriteStartElement(@"AnalogSettingList", @"", null, false);
                    for (int ia = 0; ia < ((global::System.Collections.ICollection)a).Count; ia++) {
                        Write7_MethodWavelengthSettingAnalog(@"MethodWavelengthSettingAnalog", @"", ((global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog)a[ia]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteElementStringRaw(@"AnalogUseReference", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@AnalogUseReference)));
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Lamp)));
            WriteElementStringRaw(@"SlitWidth", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@SlitWidth)));
            WriteElementStringRaw(@"UseUVCutFilter", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseUVCutFilter)));
            // Only Reversed and Positive are accepted for Polarity. Any other value throws from
            // Write8_EnumPolarity.
            WriteElementString(@"Polarity", @"", Write8_EnumPolarity(((global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity)o.@Polarity)));
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@UseTemperatureControl)));
            WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@CellTemperature)));
            // Passing o pairs this call with the WriteStartElement call that received the same
            // object, and closes the MethodData element after its last child.
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps a polarity value to its member name. A value outside the two cases throws an
        /// exception that reports the number in invariant culture. For example, a value cast from 7
        /// is reported as "7".
        /// </summary>
        private string Write8_EnumPolarity(global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity v) {
            System.String s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity.@Reversed: s = @"Reversed"; break;
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity.@Positive: s = @"Positive"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumPolarity");
            }
            return s;
        }

        /// <summary>
        /// Writes one analog wavelength setting. It uses the same null handling and exact-type
        /// check as Write9_MethodData, but writes OutputRange where the 2D setting writes Acquire
        /// and UseReference.
        /// </summary>
        private void Write7_MethodWavelengthSettingAnalog(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type attribute, a subclass of the setting type is rejected, not
            // written as if it were the base type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSettingAnalog)) {
                    throw CreateUnknownTypeException(o);
                }

            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodWavelengthSettingAnalog", @"");
            // The chromatogram type is converted by the same helper that the 2D setting writer
            // uses, so both kinds of setting accept the same three names.
            WriteElementString(@"ChromatogramType", @"", Write3_EnumChromatogramType(((global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType)o.@ChromatogramType)));
            WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@ChannelNumber)));
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Wavelength)));
            WriteElementStringRaw(@"FromWavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@FromWavelength)));
            WriteElementStringRaw(@"ToWavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ToWavelength)));
            WriteElementStringRaw(@"Bandwidth", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Bandwidth)));
            WriteElementStringRaw(@"OutputRange", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@OutputRange)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps a chromatogram type to Absorbance, MaxPlot or Average. Any other numeric value
        /// throws, and the number is included in the error text.
        /// </summary>
        private string Write3_EnumChromatogramType(global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType v) {
            System.String s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.@Absorbance: s = @"Absorbance"; break;
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.@MaxPlot: s = @"MaxPlot"; break;
                case global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType.@Average: s = @"Average"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType");
            }
            return s;
        }

        /// <summary>
        /// Writes one 2D wavelength setting. A null object becomes an xsi:nil element when
        /// isNullable is true, and a subclass is rejected when no xsi:type is requested.
        /// </summary>
        private void Write6_MethodWavelengthSetting2D(string n, string ns, global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.PDA.MethodWavelengthSetting2D)) {
                    throw CreateUnknownTypeException(o);
                }

            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodWavelengthSetting2D", @"");
            WriteElementString(@"ChromatogramType", @"", Write3_EnumChromatogramType(((global::Calvetix.BELRARO.CBM20A.PDA.MethodData.EnumChromatogramType)o.@ChromatogramType)));
            WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@ChannelNumber)));
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Wavelength)));
            WriteElementStringRaw(@"FromWavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@FromWavelength)));
            WriteElementStringRaw(@"ToWavelength", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@ToWavelength)));
            WriteElementStringRaw(@"Bandwidth", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::System.Double)o.@Bandwidth)));
            // Acquire and UseReference are passed without a cast, so the XmlConvert overload
            // follows the declared property type.
            WriteElementStringRaw(@"Acquire", @"", System.Xml.XmlConvert.ToString(o.@Acquire));
            WriteElementStringRaw(@"UseReference", @"", System.Xml.XmlConvert.ToString(o.@UseReference));
            WriteEndElement(o);
        }

        /// <summary>
        /// Unknown is an ordinary member of this switch, so it is written as the text "Unknown".
        /// Only values outside the three listed members throw.
        /// </summary>
        private string Write2_EnumPDAType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType v) {
            System.String s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.@Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.@SPDM30A: s = @"SPDM30A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType.@SPDM20A: s = @"SPDM20A"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPDAType");
            }
            return s;
        }

        /// <summary>
        /// Maps a component identifier to one of fourteen names. The Type field of a MethodData can
        /// hold any of them, because nothing here limits it to PDA. Any value outside the fourteen
        /// throws.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            System.String s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA: s = @"PDA"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Registers no callbacks. The base class declares this method abstract, so the empty
        /// override is still required.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
