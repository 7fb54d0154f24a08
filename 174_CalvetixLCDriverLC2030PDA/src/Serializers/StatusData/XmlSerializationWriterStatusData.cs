/*
 * Turns a PDA status object into an XML document of plain, unqualified elements, using the
 * XmlSerializationWriter helpers for element, nil and type output. Write20_CombinedPdaStatus is
 * the only public entry: it starts the document and hands the root to Write19_StatusData. That
 * method then walks the status fields in a fixed order, and each nested object, list or enum goes
 * to its own Write helper. Nested objects are written by a null check, an exact-type check, a
 * start tag, child elements in order and a matching end tag. Each enum helper maps a defined
 * member to its own name and throws on any other numeric value.
 */
namespace Calvetix.LCDriver.LC2030.PDA.Serializers.StatusData
{
    using StatusData;
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// ステータス Xml シリアライズライタ
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter
    {
        #region Write20_CombinedPdaStatus の実装
        /// <summary>
        /// ステータスデータを XML 形式で書き込みます
        /// </summary>
        /// <param name="o">XML で変換するステータスデータのオブジェクト</param>
        public void Write20_CombinedPdaStatus(object o)
        {
            // Opens the document on the writer already assigned to the base class. The method
            // never writes an end-document, flush or close, so the caller must finish and dispose
            // the XmlWriter.
            this.WriteStartDocument();
            // A null root still yields a well-formed document: one CombinedPdaStatus element
            // marked nil, with no children.
            if (o == null)
            {
                this.WriteNullTagLiteral(@"CombinedPdaStatus", @"");
            }
            else
            {
                // Resets the base class's set of objects being written before the root starts. The
                // object-aware WriteStartElement and WriteEndElement calls below use that set to
                // detect an object that contains itself.
                this.TopLevelElement(); // IsNullable=false
                // Any object that is not a StatusData fails here with an InvalidCastException.
                // isNullable is true, but the null case was already handled above, so the nil
                // branch in the callee is never reached from here. needType is false, so no
                // xsi:type attribute is written.
                this.Write19_StatusData(@"CombinedPdaStatus", @"", ((Calvetix.LCDriver.LC2030.PDA.StatusData)o), true, false);
            }
        }

        /// <summary>
        /// Writes one status object as element n in namespace ns. The order of the calls below is
        /// the order of the child elements in the output.
        /// </summary>
        private void Write19_StatusData(string n, string ns, Calvetix.LCDriver.LC2030.PDA.StatusData o, bool isNullable, bool needType)
        {
            // A null status becomes an xsi:nil element only when isNullable is set. Otherwise
            // nothing is written and the parent element simply has no child of this name.
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                // Without needType, only an exact StatusData instance is accepted. A derived type
                // would have fields this writer does not know, so it is rejected with the base
                // class's unknown-type exception instead of being written in part.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.PDA.StatusData))
                    throw this.CreateUnknownTypeException(o);
                // Passing o registers the object as in progress, and WriteEndElement(o) at the end
                // releases it. The two calls must stay paired, or a later write of the same object
                // is reported as a cycle. writePrefixed false and a null namespace list add no
                // namespace declarations.
                this.WriteStartElement(n, ns, o, false, null);
                // xsi:type is added only when the caller needs the runtime type named, and it must
                // come right after the start tag, before any child element.
                if (needType)
                {
                    this.WriteXsiType(@"StatusData", @"");
                }
                // Each of the four device states goes through its own enum helper, so an undefined
                // numeric value stops serialization with an exception instead of writing a number.
                this.WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.ConnectionState)));
                this.WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((Calvetix.UniversalControl.Types.EDeviceReadyStates)o.ReadyState)));
                this.WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((Calvetix.UniversalControl.Types.EDeviceRunStates)o.RunState)));
                this.WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((Calvetix.UniversalControl.Types.EDeviceErrorStates)o.ErrorState)));
                // Booleans go through XmlConvert, which always gives lowercase "true" or "false"
                // whatever the thread culture. The Raw variant writes the text unescaped, which
                // works because that output never contains markup characters.
                this.WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((bool)o.SystemIsReadyForRun));
                this.WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((bool)o.IsBusy));
                this.WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((bool)o.IsReady));
                this.WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((bool)o.IsError));
                this.WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((bool)o.KeyLock));
                this.WriteElementString(@"SystemCheckRunState", @"", Write7_EnumSystemCheckState(((Calvetix.LCDriver.CommonData.EnumSystemCheckState)o.SystemCheckRunState)));
                // Nested objects are passed with isNullable false. If SystemCheckTimeTable or
                // SystemCheckProgress is null, its element is left out rather than written as nil.
                this.Write9_SystemCheckTimeTable(@"SystemCheckTimeTable", @"", ((Calvetix.LCDriver.CommonData.SystemCheckTimeTable)o.SystemCheckTimeTable), false, false);
                this.Write10_SystemCheckProgress(@"SystemCheckProgress", @"", ((Calvetix.LCDriver.CommonData.SystemCheckProgress)o.SystemCheckProgress), false, false);
                // WriteElementString writes nothing for a null string, so a missing last result or
                // check date drops that element. An empty string still writes an empty element,
                // which lets a reader tell the two apart.
                this.WriteElementString(@"SystemCheckLastResult", @"", ((string)o.SystemCheckLastResult));
                this.WriteElementString(@"SystemCheckLastDateChecked", @"", ((string)o.SystemCheckLastDateChecked));
                // Integer fields are cast to int and written by XmlConvert in invariant form. For
                // example, 1234 is written as "1234" with no group separators whatever the
                // culture.
                this.WriteElementStringRaw(@"ActionStatus", @"", System.Xml.XmlConvert.ToString((int)o.ActionStatus));
                this.WriteElementStringRaw(@"CautionStatus", @"", System.Xml.XmlConvert.ToString((int)o.CautionStatus));
                this.WriteElementStringRaw(@"AnalysisStatus", @"", System.Xml.XmlConvert.ToString((int)o.AnalysisStatus));
                this.WriteElementStringRaw(@"LightStatus", @"", System.Xml.XmlConvert.ToString((int)o.LightStatus));
                this.WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString((int)o.Event));
                // Doubles use XmlConvert's round-trip form, so 0.1 is written as "0.1", not a
                // rounded display value. Infinities and NaN come out as "INF", "-INF" and "NaN",
                // which XmlConvert can read back.
                this.WriteElementStringRaw(@"RunTime", @"", System.Xml.XmlConvert.ToString((double)o.RunTime));
                this.WriteElementStringRaw(@"CellTemperature_Actual", @"", System.Xml.XmlConvert.ToString((double)o.CellTemperature_Actual));
                this.WriteElementStringRaw(@"StopTime", @"", System.Xml.XmlConvert.ToString((double)o.StopTime));
                this.WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((double)o.CellTemperature));
                this.WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((bool)o.UseTemperatureControl));
                this.WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((int)o.Lamp));
                this.WriteElementStringRaw(@"Acquire3D", @"", System.Xml.XmlConvert.ToString((bool)o.Acquire3D));
                this.WriteElementStringRaw(@"FromWavelength3D", @"", System.Xml.XmlConvert.ToString((double)o.FromWavelength3D));
                this.WriteElementStringRaw(@"ToWavelength3D", @"", System.Xml.XmlConvert.ToString((double)o.ToWavelength3D));
                // A null list writes no WavelengthSetting2DList element at all. An empty list
                // writes an empty wrapper element. Readers can therefore tell "no list" from "no
                // entries".
                List<MethodWavelengthSetting2D> a = ((List<MethodWavelengthSetting2D>)o.WavelengthSetting2DList);
                if (a != null)
                {
                    // The wrapper start tag passes no object, so it is not tracked for cycles, and
                    // the plain WriteEndElement() below is the matching close.
                    this.WriteStartElement(@"WavelengthSetting2DList", @"", null, false);
                    for (int i = 0; i < ((System.Collections.ICollection)a).Count; i++)
                    {
                        // Each entry is written as a MethodWavelengthSetting2D element with
                        // isNullable true. A null entry becomes a nil element instead of being
                        // skipped, which keeps the element count and positions equal to the
                        // list's.
                        this.Write13_MethodWavelengthSetting2D(@"MethodWavelengthSetting2D", @"", ((MethodWavelengthSetting2D)a[i]), true, false);
                    }
                    this.WriteEndElement();
                }
                // The signal values follow the same rule as the settings list: a null list writes
                // no wrapper, and an empty list writes an empty one.
                List<double> b = ((List<double>)o.Signal2DList);
                if (b != null)
                {
                    this.WriteStartElement(@"Signal2DList", @"", null, false);
                    for (int i = 0; i < ((System.Collections.ICollection)b).Count; i++)
                    {
                        // Each value becomes its own element named double. For example, a list of
                        // 1.5 and 2 gives two children with the texts "1.5" and "2", in list
                        // order.
                        this.WriteElementStringRaw(@"double", @"", System.Xml.XmlConvert.ToString((double)((double)b[i])));
                    }
                    this.WriteEndElement();
                }
                this.WriteElementStringRaw(@"ReferenceSignal", @"", System.Xml.XmlConvert.ToString((double)o.ReferenceSignal));
                this.WriteElementStringRaw(@"D2LampOperatingTime", @"", System.Xml.XmlConvert.ToString((int)o.D2LampOperatingTime));
                this.WriteElementStringRaw(@"WLampOperatingTime", @"", System.Xml.XmlConvert.ToString((int)o.WLampOperatingTime));
                this.WriteElementString(@"FlowCellType", @"", ((string)o.FlowCellType));
                this.WriteElementString(@"FlowCellID", @"", ((string)o.FlowCellID));
                this.WriteElementStringRaw(@"FlowCellFunction", @"", System.Xml.XmlConvert.ToString((int)o.FlowCellFunction));
                this.WriteElementStringRaw(@"FlowCellOpticalPathLength", @"", System.Xml.XmlConvert.ToString((double)o.FlowCellOpticalPathLength));
                this.WriteElementStringRaw(@"FlowCellVolume", @"", System.Xml.XmlConvert.ToString((double)o.FlowCellVolume));
                this.WriteElementStringRaw(@"FlowCellInletVolume", @"", System.Xml.XmlConvert.ToString((double)o.FlowCellInletVolume));
                this.WriteElementStringRaw(@"FlowCellOutletVolume", @"", System.Xml.XmlConvert.ToString((double)o.FlowCellOutletVolume));
                // The error detail is written last but one, before RunHasBeenStarted, and is left
                // out entirely if it is null because isNullable is false.
                this.Write18_ErrorDetailData(@"ErrorDetail", @"", ((Calvetix.LCDriver.CommonData.ErrorDetailData)o.ErrorDetail), false, false);
                this.WriteElementStringRaw(@"RunHasBeenStarted", @"", System.Xml.XmlConvert.ToString((bool)o.RunHasBeenStarted));
                // Closes the StatusData element and releases the object from cycle tracking,
                // matching the object-aware start tag above.
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Writes one error detail with the same null, exact-type and xsi:type rules as the status
        /// writer. Its six children are three enum names and two long codes.
        /// </summary>
        private void Write18_ErrorDetailData(string n, string ns, Calvetix.LCDriver.CommonData.ErrorDetailData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                // Only an exact ErrorDetailData is accepted when needType is false. A derived
                // instance throws instead of losing its extra fields.
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.ErrorDetailData))
                    throw this.CreateUnknownTypeException(o);
                this.WriteStartElement(n, ns, o, false, null);
                if (needType)
                {
                    this.WriteXsiType(@"ErrorDetailData", @"");
                }
                // The module type and port are written as member names. The nested ErrorModuleType
                // and EnumErrorType enums are reached through the ErrorDetailData class.
                this.WriteElementString(@"ModuleType", @"", Write14_ErrorModuleType(((Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType)o.ModuleType)));
                this.WriteElementString(@"Port", @"", Write15_EnumModulePort(((Calvetix.LCDriver.CommonData.EnumModulePort)o.Port)));
                // ErrorCode and ErrorModuleID are cast to long, so values beyond the int range are
                // still written in full invariant decimal.
                this.WriteElementStringRaw(@"ErrorCode", @"", System.Xml.XmlConvert.ToString((long)o.ErrorCode));
                this.WriteElementString(@"SenderComponentID", @"", Write16_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)o.SenderComponentID)));
                this.WriteElementStringRaw(@"ErrorModuleID", @"", System.Xml.XmlConvert.ToString((long)o.ErrorModuleID));
                this.WriteElementString(@"ErrorType", @"", Write17_EnumErrorType(((Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType)o.ErrorType)));
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Maps an error severity to the text of its member name, so Warning is written as
        /// "Warning".
        /// </summary>
        private System.String Write17_EnumErrorType(Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.NoError: s = @"NoError"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Warning: s = @"Warning"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Error: s = @"Error"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType.Fatal: s = @"Fatal"; break;
                // Any value outside the five named members throws. The message carries the raw
                // number in invariant culture and the enum's full type name; for example,
                // (EnumErrorType)42 reports "42".
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.ErrorDetailData.EnumErrorType");
            }
            return s;
        }

        /// <summary>
        /// Maps a component identifier to its member name, so BINPUMP is written as "BINPUMP" and
        /// IntegratedLC as "IntegratedLC". A value with no case here throws.
        /// </summary>
        private System.String Write16_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Maps a module port to a single letter, from "A" to "D". Only these four members are
        /// handled.
        /// </summary>
        private System.String Write15_EnumModulePort(Calvetix.LCDriver.CommonData.EnumModulePort v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                // A port outside A to D, for example one cast from an unexpected number such as 9,
                // throws with "9" in the message instead of writing a letter.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }

        /// <summary>
        /// Maps the module that raised an error to its member name. A value with no case here
        /// throws, so a newly added enum member must be given a case before it can be serialized.
        /// </summary>
        private System.String Write14_ErrorModuleType(Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.NoError: s = @"NoError"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SystemController: s = @"SystemController"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpA: s = @"PumpA"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpB: s = @"PumpB"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpC: s = @"PumpC"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PumpD: s = @"PumpD"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Autosampler: s = @"Autosampler"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.Oven: s = @"Oven"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorA: s = @"DetectorA"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.DetectorB: s = @"DetectorB"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.FractionCollector: s = @"FractionCollector"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerA: s = @"SubControllerA"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.SubControllerB: s = @"SubControllerB"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenB: s = @"OvenB"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenC: s = @"OvenC"; break;
                case Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType.OvenD: s = @"OvenD"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.ErrorDetailData.ErrorModuleType");
            }
            return s;
        }

        /// <summary>
        /// Writes one 2D wavelength setting as element n. It is called once per list entry with
        /// isNullable true, so a null entry is written as a nil element.
        /// </summary>
        private void Write13_MethodWavelengthSetting2D(string n, string ns, MethodWavelengthSetting2D o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                // Only an exact MethodWavelengthSetting2D is accepted when needType is false.
                // Anything else throws the base class's unknown-type exception.
                if (!needType && o.GetType() != typeof(MethodWavelengthSetting2D))
                    throw this.CreateUnknownTypeException(o);
                this.WriteStartElement(n, ns, o, false, null);
                if (needType)
                {
                    this.WriteXsiType(@"MethodWavelengthSetting2D", @"");
                }
                // The chromatogram type comes first, then the channel, then the wavelength range
                // and the flags, in that order. The enum is written by name, and the doubles are
                // written in round-trip form.
                this.WriteElementString(@"ChromatogramType", @"", Write11_EnumChromatogramType(((Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType)o.ChromatogramType)));
                this.WriteElementStringRaw(@"ChannelNumber", @"", System.Xml.XmlConvert.ToString((int)o.ChannelNumber));
                this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)o.Wavelength));
                this.WriteElementStringRaw(@"FromWavelength", @"", System.Xml.XmlConvert.ToString((double)o.FromWavelength));
                this.WriteElementStringRaw(@"ToWavelength", @"", System.Xml.XmlConvert.ToString((double)o.ToWavelength));
                this.WriteElementStringRaw(@"Bandwidth", @"", System.Xml.XmlConvert.ToString((double)o.Bandwidth));
                this.WriteElementStringRaw(@"Acquire", @"", System.Xml.XmlConvert.ToString((bool)o.Acquire));
                this.WriteElementStringRaw(@"UseReference", @"", System.Xml.XmlConvert.ToString((bool)o.UseReference));
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Maps a chromatogram type to "Absorbance", "MaxPlot" or "Average". Any other value throws
        /// with its number and type name.
        /// </summary>
        private System.String Write11_EnumChromatogramType(Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Absorbance: s = @"Absorbance"; break;
                case Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.MaxPlot: s = @"MaxPlot"; break;
                case Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType.Average: s = @"Average"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.PDA.MethodData.EnumChromatogramType");
            }
            return s;
        }

        /// <summary>
        /// Writes system-check progress as two integer children, CurrentStep then CurrentElapsed.
        /// The element is omitted when the object is null and isNullable is false, which is how
        /// StatusData calls it.
        /// </summary>
        private void Write10_SystemCheckProgress(string n, string ns, Calvetix.LCDriver.CommonData.SystemCheckProgress o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.SystemCheckProgress))
                    throw this.CreateUnknownTypeException(o);
                this.WriteStartElement(n, ns, o, false, null);
                if (needType)
                {
                    this.WriteXsiType(@"SystemCheckProgress", @"");
                }
                this.WriteElementStringRaw(@"CurrentStep", @"", System.Xml.XmlConvert.ToString((int)o.CurrentStep));
                this.WriteElementStringRaw(@"CurrentElapsed", @"", System.Xml.XmlConvert.ToString((int)o.CurrentElapsed));
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Writes the system-check time table as a Components wrapper holding one Component element
        /// per array slot.
        /// </summary>
        private void Write9_SystemCheckTimeTable(string n, string ns, Calvetix.LCDriver.CommonData.SystemCheckTimeTable o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.SystemCheckTimeTable))
                    throw this.CreateUnknownTypeException(o);
                this.WriteStartElement(n, ns, o, false, null);
                if (needType)
                {
                    this.WriteXsiType(@"SystemCheckTimeTable", @"");
                }
                // A null Components array omits the wrapper but still closes the time-table
                // element, giving an empty SystemCheckTimeTable element.
                Calvetix.LCDriver.CommonData.SystemCheckComponent[] a = ((Calvetix.LCDriver.CommonData.SystemCheckComponent[])o.Components);
                if (a != null)
                {
                    this.WriteStartElement(@"Components", @"", null, false);
                    for (int i = 0; i < ((System.Array)a).Length; i++)
                    {
                        // Array entries are nullable, so a null slot becomes a nil Component
                        // element. Output position i always matches array index i.
                        this.Write8_SystemCheckComponent(@"Component", @"", ((Calvetix.LCDriver.CommonData.SystemCheckComponent)a[i]), true, false);
                    }
                    this.WriteEndElement();
                }
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Writes one system-check component as a Name then an EstimatedTime child, with the same
        /// null, exact-type and xsi:type handling as the other object writers.
        /// </summary>
        private void Write8_SystemCheckComponent(string n, string ns, Calvetix.LCDriver.CommonData.SystemCheckComponent o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                {
                    this.WriteNullTagLiteral(n, ns);
                }
            }
            else
            {
                if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.SystemCheckComponent))
                    throw this.CreateUnknownTypeException(o);
                this.WriteStartElement(n, ns, o, false, null);
                if (needType)
                {
                    this.WriteXsiType(@"SystemCheckComponent", @"");
                }
                // A null Name writes no Name element, but EstimatedTime is still written. The
                // component element is therefore never empty.
                this.WriteElementString(@"Name", @"", ((string)o.Name));
                this.WriteElementStringRaw(@"EstimatedTime", @"", System.Xml.XmlConvert.ToString((int)o.EstimatedTime));
                this.WriteEndElement(o);
            }
        }

        /// <summary>
        /// Maps a system-check state to "Idle", "Running", "Stopping" or "Error". Any other numeric
        /// value throws.
        /// </summary>
        private System.String Write7_EnumSystemCheckState(Calvetix.LCDriver.CommonData.EnumSystemCheckState v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumSystemCheckState.Idle: s = @"Idle"; break;
                case Calvetix.LCDriver.CommonData.EnumSystemCheckState.Running: s = @"Running"; break;
                case Calvetix.LCDriver.CommonData.EnumSystemCheckState.Stopping: s = @"Stopping"; break;
                case Calvetix.LCDriver.CommonData.EnumSystemCheckState.Error: s = @"Error"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSystemCheckState");
            }
            return s;
        }

        /// <summary>
        /// Maps a device error state to its member name, keeping the "e" prefix; for example,
        /// eNoError is written as "eNoError". Any other value throws.
        /// </summary>
        private System.String Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v)
        {
            System.String s = null;
            switch (v)
            {
                // Readers expect "eUnknown".
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Maps a device run state to its member name, from eUnknown through eTuneWithData. A value
        /// with no case here, such as a member added to the enum later, throws instead of being
        /// written.
        /// </summary>
        private System.String Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune: s = @"eTune"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData: s = @"eTuneWithData"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Maps a device ready state to "eUnknown", "eReady" or "eNotReady", with the prefix kept
        /// as in the member names.
        /// </summary>
        private System.String Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v)
        {
            System.String s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Maps a device connection state to its member name. An undefined value throws, and that
        /// exception ends the whole status write, so no document is completed.
        /// </summary>
        private System.String Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            System.String s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                // The number in the message is formatted with the invariant culture, so it reads
                // the same on every machine. For example, (EDeviceConnectionStates)5 reports "5"
                // along with the full enum type name.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        #endregion Write20_CombinedPdaStatus の実装

        /// <summary>
        /// The base class declares this callback method abstract, so it must be overridden. It is
        /// left empty because this writer registers no type callbacks and writes every type through
        /// the methods above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }

}
