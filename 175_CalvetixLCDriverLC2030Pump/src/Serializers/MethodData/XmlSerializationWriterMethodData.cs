/*
 * Turns a MethodData object, with its flow and time program lists, into XML under one
 * CombinedPumpMethod root element, using the XmlSerializationWriter base class.
 * Write219_CombinedPumpMethod starts the document and hands the object to Write218_MethodData.
 * Write218_MethodData writes the Version attribute and then every setting as a child element in a
 * fixed order. Enum settings pass through small switch methods that turn each value into fixed
 * text. Entries in the TimeProgram list go through Write212_TimeProgramData. The writes must
 * follow the base writer's order: start element, attributes, child content, end element.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for a whole document. It takes object, so an argument that is not a
        /// MethodData fails at the cast below with an InvalidCastException, after the document has
        /// already been started.
        /// </summary>
        public void Write219_CombinedPumpMethod(object o) {
            this.WriteStartDocument();
            // A null argument still yields a document: one empty CombinedPumpMethod element marked
            // as nil, with no namespace and no other content.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CombinedPumpMethod", @"");
                return;
            }
            // Called only after the null check, so it runs only when a real root element follows.
            this.TopLevelElement();
            // isNullable true matches the null handling above. needType false writes no xsi:type
            // and applies the exact-type check in Write218_MethodData, so an instance of a
            // subclass is rejected.
            this.Write218_MethodData(@"CombinedPumpMethod", @"", ((Calvetix.LCDriver.LC2030.Pump.MethodData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one MethodData as element n in namespace ns. A null object produces a nil element
        /// only when isNullable is true; otherwise nothing is written at all.
        /// </summary>
        private void Write218_MethodData(string n, string ns, Calvetix.LCDriver.LC2030.Pump.MethodData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Comparing System.Type values, rather than using an is-test, makes a derived type
            // throw. Its extra members would have no place in the fixed element list below.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.LC2030.Pump.MethodData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // The object is passed here and again to WriteEndElement(o) at the end, so these two
            // calls must stay paired around all of the child content.
            this.WriteStartElement(n, ns, o, false, null);
            // When needType is true, xsi:type is written straight after the start tag, while
            // attributes are still allowed.
            if ((needType == true)) {
                this.WriteXsiType(@"MethodData", @"");
            }
            // Version is the only attribute and must come before the first child element, because
            // an XmlWriter cannot add attributes once element content has begun. XmlConvert
            // formats it invariantly, so 3 becomes "3".
            this.WriteAttribute("Version", @"", System.Xml.XmlConvert.ToString(((int)(o.@Version))));
            // Each enum goes through its own WriteN method, which returns fixed text.
            // WriteElementString then escapes that text like any other string.
            this.WriteElementString(@"Type", @"", this.Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)(o.@Type))));
            this.WriteElementString(@"Model", @"", this.Write2_EnumIntegratedLCModel(((Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)(o.@Model))));
            this.WriteElementString(@"PressureUnit", @"", this.Write3_EnumPressureUnit(((Calvetix.LCDriver.CommonData.EnumPressureUnit)(o.@PressureUnit))));
            this.WriteElementString(@"OperationMode", @"", this.Write4_EnumPumpMode(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPumpMode)(o.@OperationMode))));
            // ConfigurationXml holds text that is escaped on output. Any markup inside it is
            // stored as character data within this element, not as child elements.
            this.WriteElementString(@"ConfigurationXml", @"", ((string)(o.@ConfigurationXml)));
            // The raw variant skips escaping. XmlConvert output for booleans and numbers has no
            // characters that need escaping; true, for example, becomes "true".
            this.WriteElementStringRaw(@"UseAdvancedGradientSetting", @"", System.Xml.XmlConvert.ToString(((bool)(o.@UseAdvancedGradientSetting))));
            // Doubles use the invariant culture and round-trip formatting. 2.5 is written as "2.5"
            // whatever the locale, and NaN and positive infinity become "NaN" and "INF".
            this.WriteElementStringRaw(@"StopTime", @"", System.Xml.XmlConvert.ToString(((double)(o.@StopTime))));
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData> flowPrograms = ((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData>)(o.@FlowProgram));
            // A null FlowProgram list leaves out the wrapper element entirely, while an empty list
            // gives an empty FlowProgram element, so the output tells the two cases apart.
            if ((flowPrograms != null)) {
                this.WriteStartElement(@"FlowProgram", @"", null, false);
                // Items are visited by index in list order, and Count is read through the list's
                // ICollection view on every pass.
                for (int index = 0; (index < ((System.Collections.ICollection)(flowPrograms)).Count); index++) {
                    // isNullable true keeps a null entry as a nil FlowProgramData element, so
                    // entry positions in the list are preserved.
                    this.Write6_FlowProgramData(@"FlowProgramData", @"", ((Calvetix.LCDriver.CommonData.FlowProgramData)(flowPrograms[index])), true, false);
                }
                // Closes the FlowProgram wrapper with the plain end call, because the wrapper was
                // opened without an object.
                this.WriteEndElement();
            }
            this.WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.@Flow))));
            this.WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentB))));
            this.WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentC))));
            this.WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.@PercentD))));
            this.WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(((int)(o.@CurveB))));
            this.WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(((int)(o.@CurveC))));
            this.WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(((int)(o.@CurveD))));
            this.WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.@MinimumPressureLimit))));
            this.WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.@MaximumPressureLimit))));
            this.WriteElementStringRaw(@"Channel", @"", System.Xml.XmlConvert.ToString(((int)(o.@Channel))));
            // Both gradient adjustment values, the volume one and the time one, are always
            // written, whatever mode or unit is set.
            this.WriteElementString(@"GradientAdjustmentMode", @"", this.Write7_EnumGradientAdjustmentMode(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode)(o.@GradientAdjustmentMode))));
            this.WriteElementString(@"GradientAdjustmentUnit", @"", this.Write8_EnumGradientAdjustmentUnit(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentUnit)(o.@GradientAdjustmentUnit))));
            this.WriteElementStringRaw(@"GradientAdjustmentValue_Volume", @"", System.Xml.XmlConvert.ToString(((double)(o.@GradientAdjustmentValue_Volume))));
            this.WriteElementStringRaw(@"GradientAdjustmentValue_Time", @"", System.Xml.XmlConvert.ToString(((double)(o.@GradientAdjustmentValue_Time))));
            // TimeProgram follows the same rule as FlowProgram: null means no wrapper, empty means
            // an empty wrapper, and null entries become nil elements.
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timePrograms = ((System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)(o.@TimeProgram));
            if ((timePrograms != null)) {
                this.WriteStartElement(@"TimeProgram", @"", null, false);
                for (int index = 0; (index < ((System.Collections.ICollection)(timePrograms)).Count); index++) {
                    this.Write212_TimeProgramData(@"TimeProgramData", @"", ((Calvetix.LCDriver.CommonData.TimeProgramData)(timePrograms[index])), true, false);
                }
                this.WriteEndElement();
            }
            this.WriteElementString(@"SolenoidValveModel", @"", ((string)(o.@SolenoidValveModel)));
            // MobilePhasePort uses an enum from the ConfigData namespace, so it has its own
            // writer, separate from the MethodData enum writers.
            this.WriteElementString(@"MobilePhasePort", @"", this.Write213_EnumMobilePhasePort(((Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort)(o.@MobilePhasePort))));
            // The four port valve positions share one enum writer. A stored value other than
            // Side_1 or Side_2 throws, which stops the document partway, after the elements above
            // have been written.
            this.WriteElementString(@"PortA_ValvePosition", @"", this.Write214_EnumValvePosition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition)(o.@PortA_ValvePosition))));
            this.WriteElementString(@"PortB_ValvePosition", @"", this.Write214_EnumValvePosition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition)(o.@PortB_ValvePosition))));
            this.WriteElementString(@"PortC_ValvePosition", @"", this.Write214_EnumValvePosition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition)(o.@PortC_ValvePosition))));
            this.WriteElementString(@"PortD_ValvePosition", @"", this.Write214_EnumValvePosition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition)(o.@PortD_ValvePosition))));
            // Compressibility is written as value/type pairs for lines A1 through D2, eight pairs
            // in all. Every pair is written even when UseCompressibilitySetting is false.
            this.WriteElementStringRaw(@"UseCompressibilitySetting", @"", System.Xml.XmlConvert.ToString(((bool)(o.@UseCompressibilitySetting))));
            this.WriteElementStringRaw(@"CompressA1_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressA1_Value))));
            this.WriteElementString(@"CompressA1_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressA1_Type))));
            this.WriteElementStringRaw(@"CompressA2_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressA2_Value))));
            this.WriteElementString(@"CompressA2_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressA2_Type))));
            this.WriteElementStringRaw(@"CompressB1_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressB1_Value))));
            this.WriteElementString(@"CompressB1_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressB1_Type))));
            this.WriteElementStringRaw(@"CompressB2_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressB2_Value))));
            this.WriteElementString(@"CompressB2_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressB2_Type))));
            this.WriteElementStringRaw(@"CompressC1_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressC1_Value))));
            this.WriteElementString(@"CompressC1_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressC1_Type))));
            this.WriteElementStringRaw(@"CompressC2_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressC2_Value))));
            this.WriteElementString(@"CompressC2_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressC2_Type))));
            this.WriteElementStringRaw(@"CompressD1_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressD1_Value))));
            this.WriteElementString(@"CompressD1_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressD1_Type))));
            this.WriteElementStringRaw(@"CompressD2_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.@CompressD2_Value))));
            this.WriteElementString(@"CompressD2_Type", @"", this.Write215_EnumCompressibilityComposition(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition)(o.@CompressD2_Type))));
            // The eight mobile phase names are free text, are escaped, and follow the same A1
            // through D2 order as the compressibility pairs.
            this.WriteElementString(@"MobilePhaseA1Name", @"", ((string)(o.@MobilePhaseA1Name)));
            this.WriteElementString(@"MobilePhaseA2Name", @"", ((string)(o.@MobilePhaseA2Name)));
            this.WriteElementString(@"MobilePhaseB1Name", @"", ((string)(o.@MobilePhaseB1Name)));
            this.WriteElementString(@"MobilePhaseB2Name", @"", ((string)(o.@MobilePhaseB2Name)));
            this.WriteElementString(@"MobilePhaseC1Name", @"", ((string)(o.@MobilePhaseC1Name)));
            this.WriteElementString(@"MobilePhaseC2Name", @"", ((string)(o.@MobilePhaseC2Name)));
            this.WriteElementString(@"MobilePhaseD1Name", @"", ((string)(o.@MobilePhaseD1Name)));
            this.WriteElementString(@"MobilePhaseD2Name", @"", ((string)(o.@MobilePhaseD2Name)));
            this.WriteElementString(@"LPGEMode", @"", this.Write216_EnumLPGEMode(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode)(o.@LPGEMode))));
            this.WriteElementStringRaw(@"UseDegassingUnit", @"", System.Xml.XmlConvert.ToString(((bool)(o.@UseDegassingUnit))));
            // Four purge steps are written as line/value pairs. The value is an unsigned 16-bit
            // number, so it always lies between 0 and 65535.
            this.WriteElementString(@"PurgeLine1st", @"", this.Write217_EnumPurgeLine(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine)(o.@PurgeLine1st))));
            this.WriteElementStringRaw(@"PurgeLine1stValue", @"", System.Xml.XmlConvert.ToString(((ushort)(o.@PurgeLine1stValue))));
            this.WriteElementString(@"PurgeLine2nd", @"", this.Write217_EnumPurgeLine(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine)(o.@PurgeLine2nd))));
            this.WriteElementStringRaw(@"PurgeLine2ndValue", @"", System.Xml.XmlConvert.ToString(((ushort)(o.@PurgeLine2ndValue))));
            this.WriteElementString(@"PurgeLine3rd", @"", this.Write217_EnumPurgeLine(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine)(o.@PurgeLine3rd))));
            this.WriteElementStringRaw(@"PurgeLine3rdValue", @"", System.Xml.XmlConvert.ToString(((ushort)(o.@PurgeLine3rdValue))));
            this.WriteElementString(@"PurgeLine4th", @"", this.Write217_EnumPurgeLine(((Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine)(o.@PurgeLine4th))));
            this.WriteElementStringRaw(@"PurgeLine4thValue", @"", System.Xml.XmlConvert.ToString(((ushort)(o.@PurgeLine4thValue))));
            // The four purge times come after all of the line/value pairs, not interleaved with
            // them, so their position in the output is fixed by this order.
            this.WriteElementStringRaw(@"PurgeTime1st", @"", System.Xml.XmlConvert.ToString(((int)(o.@PurgeTime1st))));
            this.WriteElementStringRaw(@"PurgeTime2nd", @"", System.Xml.XmlConvert.ToString(((int)(o.@PurgeTime2nd))));
            this.WriteElementStringRaw(@"PurgeTime3rd", @"", System.Xml.XmlConvert.ToString(((int)(o.@PurgeTime3rd))));
            this.WriteElementStringRaw(@"PurgeTime4th", @"", System.Xml.XmlConvert.ToString(((int)(o.@PurgeTime4th))));
            this.WriteElementStringRaw(@"InitConcReplacement", @"", System.Xml.XmlConvert.ToString(((int)(o.@InitConcReplacement))));
            this.WriteElementStringRaw(@"InitConcReplacementTime", @"", System.Xml.XmlConvert.ToString(((int)(o.@InitConcReplacementTime))));
            // Ends the MethodData element opened by WriteStartElement, passing the same object so
            // that the pair stays matched.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Each case turns one EnumPurgeLine member into its own name as text. None is included, so
        /// an unused purge step still writes a valid value.
        /// </summary>
        private string Write217_EnumPurgeLine(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine v) {
            string result;
            // The output is the string literal in each case, not the enum's ToString(). A renamed
            // member keeps writing its old text until the literal here is changed too.
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.None: result = "None"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_A1: result = "MobilePhase_A1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_B1: result = "MobilePhase_B1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_C1: result = "MobilePhase_C1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_D1: result = "MobilePhase_D1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_A2: result = "MobilePhase_A2"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_B2: result = "MobilePhase_B2"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_C2: result = "MobilePhase_C2"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine.MobilePhase_D2: result = "MobilePhase_D2"; break;
                // Any value outside the listed members, such as one cast from an integer, throws.
                // The message carries the number in invariant form, so (EnumPurgeLine)42 reports
                // "42".
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Pump.MethodData.EnumPurgeLine");
            }
            return result;
        }
        
        /// <summary>
        /// Returns the mode's text exactly as written in each case, including the lower-case
        /// "cycle" and the underscore, as in "cycle_10".
        /// </summary>
        private string Write216_EnumLPGEMode(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode v) {
            string result;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.Auto: result = "Auto"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_1: result = "cycle_1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_2: result = "cycle_2"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_4: result = "cycle_4"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_8: result = "cycle_8"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode.cycle_10: result = "cycle_10"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Pump.MethodData.EnumLPGEMode");
            }
            return result;
        }
        
        /// <summary>
        /// Covers each solvent choice and Userdefined. An unlisted value throws through the default
        /// branch, just as in the other enum writers.
        /// </summary>
        private string Write215_EnumCompressibilityComposition(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition v) {
            string result;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water: result = "Water"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Acetonitrile: result = "Acetonitrile"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Methanol: result = "Methanol"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Ethanol: result = "Ethanol"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Propan_2_ol: result = "Propan_2_ol"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Hexane: result = "Hexane"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Heptane: result = "Heptane"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Cyclohexane: result = "Cyclohexane"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.EthylAcetate: result = "EthylAcetate"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Chloroform: result = "Chloroform"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Benzene: result = "Benzene"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Userdefined: result = "Userdefined"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition");
            }
            return result;
        }
        
        /// <summary>
        /// Only two positions are accepted. Any other value, including a combination of the two,
        /// reaches the default branch and throws.
        /// </summary>
        private string Write214_EnumValvePosition(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition v) {
            string result;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition.Side_1: result = "Side_1"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition.Side_2: result = "Side_2"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition");
            }
            return result;
        }
        
        /// <summary>
        /// Returns the port letter, A to D, used for the single MobilePhasePort element.
        /// </summary>
        private string Write213_EnumMobilePhasePort(Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort v) {
            string result;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.A: result = "A"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.B: result = "B"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.C: result = "C"; break;
                case Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.D: result = "D"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort");
            }
            return result;
        }
        
        /// <summary>
        /// Writes one timed program entry with the same null handling and exact-type check as
        /// Write218_MethodData, then its time, command and comment, in that order.
        /// </summary>
        private void Write212_TimeProgramData(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"TimeProgramData", @"");
            }
            // Time is a double written raw in invariant form; 1.25, for example, is written as
            // "1.25".
            this.WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString(((double)(o.@Time))));
            this.Write211_CommandBase(@"Command", @"", ((Calvetix.LCDriver.CommonData.CommandBase)(o.@Command)), false, false);
            // Comment is free text and is escaped on output.
            this.WriteElementString(@"Comment", @"", ((string)(o.@Comment)));
            // Closes only this entry element. The TimeProgram wrapper opened by
            // Write218_MethodData stays open until its own end call after the loop.
            this.WriteEndElement(o);
        }
    }
}
