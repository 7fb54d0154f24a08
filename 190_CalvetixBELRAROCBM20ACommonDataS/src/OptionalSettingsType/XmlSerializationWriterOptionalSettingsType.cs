/*
 * Writes an OptionalSettingsType object as an XML document whose root element is named
 * OptionalSettings, with one child element per property in a fixed order. Serialization runs in
 * one direction here. Write6_OptionalSettings handles the document start and the null case, and
 * Write5_OptionalSettingsType emits the children. Three helpers turn enum values into their member
 * names. Boolean properties are always written, while null strings and null arrays are left out.
 * An enum value with no named case throws from its helper and stops the write.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization.Configuration;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.OptionalSettingsType
{
	public class XmlSerializationWriterOptionalSettingsType : System.Xml.Serialization.XmlSerializationWriter {

		/// <summary>
		/// A null argument writes &lt;OptionalSettings xsi:nil="true" /&gt;. The root is named
		/// OptionalSettings even though the type is OptionalSettingsType.
		/// </summary>
		public void Write6_OptionalSettings(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral(@"OptionalSettings", @"");
				return;
			}
			TopLevelElement();
			Write5_OptionalSettingsType(@"OptionalSettings", @"", ((Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType)o), true, false);
		}

		void Write5_OptionalSettingsType(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Only this method calls Write5_OptionalSettingsType, and it passes needType false. So
			// this exact-type check always runs, and the xsi:type line below is never reached.
			if (!needType) {
				System.Type t = o.GetType();
				if (t != typeof(Calvetix.BELRARO.CBM20A.CommonData.OptionalSettingsType)) throw CreateUnknownTypeException(o);
			}

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"OptionalSettingsType", @"");

				// A null array writes no wrapper, while an empty array writes an empty
				// <SupportedPressureUnitTypes />. For example, { Unit_MPa, Unit_bar } becomes a
				// wrapper holding two EnumPressureUnitType children with those texts.
				Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[] a_0 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[])((Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType[])o.@SupportedPressureUnitTypes));
				if ((object)(a_0) != null) {
					WriteStartElement(@"SupportedPressureUnitTypes", @"", null, false);
					for (int ia_0 = 0; ia_0 < ((System.Array)a_0).Length; ia_0++) {
						WriteElementString(@"EnumPressureUnitType", @"", Write1_EnumPressureUnitType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType)a_0[ia_0])));
					}
					WriteEndElement();
				}
				// XmlConvert.ToString gives "true" or "false", which need no escaping, so they are
				// written raw. These eight elements appear even when false.
				WriteElementStringRaw(@"NonInteractiveSystemCheckActionEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@NonInteractiveSystemCheckActionEnabled)));
				WriteElementStringRaw(@"ConnectActionEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@ConnectActionEnabled)));
				WriteElementStringRaw(@"AuxRangeSettingsEbabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@AuxRangeSettingsEbabled)));
				WriteElementStringRaw(@"TimeProgramCommentEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@TimeProgramCommentEnabled)));
				WriteElementStringRaw(@"PretreatmentProgramProgramModeEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@PretreatmentProgramProgramModeEnabled)));
				WriteElementStringRaw(@"PretreatmentOptimizationEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@PretreatmentOptimizationEnabled)));
				WriteElementStringRaw(@"OfflineAutoConfigurationEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@OfflineAutoConfigurationEnabled)));
				WriteElementStringRaw(@"VirtualAutoConfigurationEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@VirtualAutoConfigurationEnabled)));
				// Each of the following string properties is left out of the output when it is
				// null.
				WriteElementString(@"SupportedVirtualSysconTypes", @"", ((System.String)o.@SupportedVirtualSysconTypes));

				WriteElementString(@"SupportedVirtualPumpTypes", @"", ((System.String)o.@SupportedVirtualPumpTypes));

				WriteElementString(@"SupportedVirtualSamplerTypes", @"", ((System.String)o.@SupportedVirtualSamplerTypes));

				WriteElementString(@"SupportedVirtualOvenTypes", @"", ((System.String)o.@SupportedVirtualOvenTypes));

				WriteElementString(@"SupportedVirtualDetectorTypes", @"", ((System.String)o.@SupportedVirtualDetectorTypes));

				WriteElementString(@"SupportedVirtualAnalogTypes", @"", ((System.String)o.@SupportedVirtualAnalogTypes));

				WriteElementString(@"SupportedVirtualSubControllerTypes", @"", ((System.String)o.@SupportedVirtualSubControllerTypes));

				// Same wrapper pattern as the pressure units, with one EnumSystemType child per
				// array item.
				Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[] a_22 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[])((Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType[])o.@SupportedSystemTypes));
				if ((object)(a_22) != null) {
					WriteStartElement(@"SupportedSystemTypes", @"", null, false);
					for (int ia_22 = 0; ia_22 < ((System.Array)a_22).Length; ia_22++) {
						WriteElementString(@"EnumSystemType", @"", Write2_EnumSystemType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType)a_22[ia_22])));
					}
					WriteEndElement();
				}
				// ReportMode is an enum value, so it is always written. A value without a named
				// case throws from Write3_EnumReportMode.
				WriteElementString(@"ReportMode", @"", Write3_EnumReportMode(((Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode)o.@ReportMode)));
				WriteElementString(@"SystemCheckResultStoreFolder", @"", ((System.String)o.@SystemCheckResultStoreFolder));

				WriteElementString(@"SupportedVirtualPDADetectorTypes", @"", ((System.String)o.@SupportedVirtualPDADetectorTypes));

				WriteElementString(@"HelpFileName", @"", ((System.String)o.@HelpFileName));

			WriteEndElement(o);
		}

		/// <summary>
		/// Maps each of the two named members to its own name. A value outside them is reported as
		/// its number in invariant culture, for example "9", together with the enum's full name.
		/// </summary>
		string Write3_EnumReportMode(Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode v) {
			string s = null;
			switch (v) {
				case Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.Report: s = @"Report"; break;
				case Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode.ShowHidden: s = @"ShowHidden"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumReportMode");
			}
			return s;
		}

		/// <summary>
		/// Handles two named members. Any other value throws, carrying its number and the enum's
		/// full name.
		/// </summary>
		string Write2_EnumSystemType(Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType v) {
			string s = null;
			switch (v) {
				case Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Nexera: s = @"Nexera"; break;
				case Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType.Prominence: s = @"Prominence"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSystemType");
			}
			return s;
		}

        /// <summary>
        /// 圧力単位種別
        /// </summary>
		string Write1_EnumPressureUnitType(Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType v) {
			// The four named units map to their member names, so the XML text matches the enum
			// names exactly. Unnamed values throw, as in the other helpers.
			string s = null;
			switch (v) {
				case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf: s = @"Unit_kgf"; break;
				case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi: s = @"Unit_psi"; break;
				case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa: s = @"Unit_MPa"; break;
				case Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar: s = @"Unit_bar"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType");
			}
			return s;
		}

		/// <summary>
		/// No callbacks are registered, since this writer handles no referenced or encoded objects.
		/// </summary>
		protected override void InitCallbacks() {
		}
	}
}
