/*
 * Writes an OptionalSettingsType object as an OptionalSettings element. Write5_OptionalSettings
 * starts the document and writes a nil element for null input. Write4_OptionalSettingsType writes
 * the pressure unit list and then fifteen single-value children in a fixed order. It turns
 * booleans into text with XmlConvert and enums into names through Write1_EnumPressureUnit and
 * Write2_EnumReportMode. The reader accepts the same names in any order.
 */
using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType { 
    public class XmlSerializationWriterOptionalSettingsType : System.Xml.Serialization.XmlSerializationWriter {

        public void Write5_OptionalSettings(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"OptionalSettings", @"");
                return ;
            }
            TopLevelElement();
            // The root element is OptionalSettings. With isNullable true and needType false, no
            // xsi:type attribute is written.
            Write4_OptionalSettingsType(@"OptionalSettings", @"", ((Calvetix.LCDriver.CommonData.OptionalSettingsType) o), true, false);
        }

        void Write4_OptionalSettingsType(string n, string ns, Calvetix.LCDriver.CommonData.OptionalSettingsType o, bool isNullable, bool needType) {
            if (((object) o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type the reader can rebuild only the exact type, so an instance of a
            // derived type throws here.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.OptionalSettingsType))) { throw CreateUnknownTypeException(o); }
            WriteStartElement(n, ns, ((object) o), false, null);
            if (needType) WriteXsiType(@"OptionalSettingsType", @"");
            {
                Calvetix.LCDriver.CommonData.EnumPressureUnit[] units = (Calvetix.LCDriver.CommonData.EnumPressureUnit[])((Calvetix.LCDriver.CommonData.EnumPressureUnit[])o.@SupportedPressureUnitTypes);
                // A null array writes no list element, and reading that output back leaves the
                // property unchanged. An empty array writes an empty
                // <SupportedPressureUnitTypes/>, which reads back as an empty array.
                if (units != null) {
                    WriteStartElement(@"SupportedPressureUnitTypes", @"", null, false);
                    for (int index = 0; index < ((Calvetix.LCDriver.CommonData.EnumPressureUnit[])units).Length; index++) {
                        // Each unit becomes one EnumPressureUnitType child. For example, {
                        // Unit_psi, Unit_bar } gives two children holding those two names.
                        Write1_EnumPressureUnit(@"EnumPressureUnitType", @"", ((Calvetix.LCDriver.CommonData.EnumPressureUnit)((Calvetix.LCDriver.CommonData.EnumPressureUnit[])units)[index]), true, false);
                    }
                    WriteEndElement();
                }
            }
            // XmlConvert.ToString writes booleans as lowercase true or false, which the reader's
            // XmlConvert.ToBoolean reads back.
            WriteElementString(@"NonInteractiveSystemCheckActionEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@NonInteractiveSystemCheckActionEnabled));
            WriteElementString(@"ConnectActionEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@ConnectActionEnabled));
            WriteElementString(@"AuxRangeSettingsEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@AuxRangeSettingsEnabled));
            WriteElementString(@"TimeProgramCommentEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@TimeProgramCommentEnabled));
            WriteElementString(@"PretreatmentProgramProgramModeEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@PretreatmentProgramProgramModeEnabled));
            WriteElementString(@"PretreatmentOptimizationEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@PretreatmentOptimizationEnabled));
            WriteElementString(@"DetectorAcqEndTimeEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@DetectorAcqEndTimeEnabled));
            WriteElementString(@"SystemSettingsReportEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@SystemSettingsReportEnabled));
            // Raw writing skips escaping. The text can only be one of the fixed names returned by
            // Write2_EnumReportMode.
            WriteElementStringRaw(@"ReportMode", @"", Write2_EnumReportMode(((Calvetix.LCDriver.CommonData.EnumReportMode) o.@ReportMode)));
            // WriteElementString leaves out null strings, so a null StyleName, folder or
            // ConnectionKey produces no element.
            WriteElementString(@"SystemCheckResultStoreFolder", @"", ((global::System.String) o.@SystemCheckResultStoreFolder));
            WriteElementString(@"StyleName", @"", ((global::System.String) o.@StyleName));
            WriteElementString(@"MethodStopTimeEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@MethodStopTimeEnabled));
            WriteElementString(@"ConnectionKey", @"", ((global::System.String) o.@ConnectionKey));
            WriteElementString(@"MethodVolumeEnabled", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@MethodVolumeEnabled));
            WriteElementString(@"TimeProgramUIVisible", @"", System.Xml.XmlConvert.ToString((global::System.Boolean) o.@TimeProgramUIVisible));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each defined unit to its name. A value outside the four, such as
        /// (EnumPressureUnit)9, throws with "9" as the reported value.
        /// </summary>
        void Write1_EnumPressureUnit(string n, string ns, Calvetix.LCDriver.CommonData.EnumPressureUnit o, bool isNullable, bool needType) {
            string s = null;
            switch (o) {
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf: s = @"Unit_kgf"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi: s = @"Unit_psi"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa: s = @"Unit_MPa"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar: s = @"Unit_bar"; break;
                default: throw CreateInvalidEnumValueException(((long) o).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPressureUnit");
            }
            WriteElementString(n, ns, s);
        }

        /// <summary>
        /// Returns the name instead of writing it, so the caller chooses how to emit it. An
        /// undefined value throws with its number formatted in the invariant culture.
        /// </summary>
        string Write2_EnumReportMode(Calvetix.LCDriver.CommonData.EnumReportMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumReportMode.Report: s = @"Report"; break;
                case Calvetix.LCDriver.CommonData.EnumReportMode.ShowHidden: s = @"ShowHidden"; break;
                default: throw CreateInvalidEnumValueException(((long) v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumReportMode");
            }
            return s;
        }

        protected override void InitCallbacks() {
        }
    }

}
