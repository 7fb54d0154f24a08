/*
 * Writes a ConfigData object as XML under a root element named SubconConfig. Write10_SubconConfig
 * is the entry point: it starts the document and either writes a nil root for null input or passes
 * the object to Write9_ConfigData. Write9_ConfigData puts Version in an attribute and every other
 * property in a child element, in a fixed order, and writes the nested ConnectionInfo through
 * Write3_ConnectionInfo. Enum properties pass through one switch method per enum type, which
 * returns the member name or throws for any value it does not list. Booleans and integers are
 * formatted with XmlConvert, so the text does not depend on culture: true becomes "true" and 3
 * becomes "3".
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigData;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.ConfigData
{
	/// <summary>
	/// XmlSerializationWriterConfigData
	/// </summary>
	public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Write10_SubconConfig
		/// </summary>
		public void Write10_SubconConfig(object o)
		{
			// The document start has to be written before any element, so it comes first even when
			// the input is null.
			WriteStartDocument();
			if (o == null)
			{
				// A null root still produces a SubconConfig element, marked xsi:nil="true", so the
				// output is never an empty document.
				WriteNullTagLiteral(@"SubconConfig", @"");
				return;
			}
			TopLevelElement();
			// The cast throws InvalidCastException for an object that is not a ConfigData.
			// isNullable=true and needType=false mean no xsi:type is written, which leaves only
			// the exact ConfigData type acceptable.
			Write9_ConfigData(@"SubconConfig", @"", ((global::Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData)o), true, false);
		}

		/// <summary>
		/// Write9_ConfigData
		/// </summary>
		private void Write9_ConfigData(string n, string ns, global::Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData o, bool isNullable, bool needType)
		{
			// When isNullable is false, a null object writes nothing at all. From the root call it
			// is never null here, because Write10 has already handled that case.
			if (o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Without an xsi:type attribute a reader could not recover a subclass, so any type
			// derived from ConfigData is rejected with an exception rather than written as a plain
			// ConfigData.
			if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.ConfigData)) throw CreateUnknownTypeException(o);

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"ConfigData", @"");
			// Version is the only value written as an attribute rather than a child element. For
			// example, Version 2 gives Version="2" on the SubconConfig tag.
			WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@Version)));
			// The raw variant writes the text without escaping. That suits this value, because
			// XmlConvert only yields "true" or "false" for a bool.
			WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DemoMode)));
			{
				global::Calvetix.LCDriver.CommonData.EnumComponentID v = (global::Calvetix.LCDriver.CommonData.EnumComponentID)((global::Calvetix.LCDriver.CommonData.EnumComponentID)o.@Type);
				// The element text is the enum member name, such as "SUBCON". An undefined numeric
				// value throws from Write1_EnumComponentID, and the document is not completed.
				WriteElementString(@"Type", @"", Write1_EnumComponentID(v));
			}
			WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@HasDeviceConfig)));
			// isNullable is false, so a null ConnectionInfo leaves out the whole ConnectionInfo
			// element instead of writing a nil one.
			Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
			{
				global::Calvetix.LCDriver.CommonData.EnumSubControllerType v = (global::Calvetix.LCDriver.CommonData.EnumSubControllerType)((global::Calvetix.LCDriver.CommonData.EnumSubControllerType)o.@Model);
				WriteElementString(@"Model", @"", Write4_EnumSubControllerType(v));
			}
			// WriteElementString writes no element for a null string, so a missing ModelName or
			// any later null string simply does not appear in the output.
			WriteElementString(@"ModelName", @"", ((global::System.String)o.@ModelName));
			WriteElementString(@"ModelShortName", @"", ((global::System.String)o.@ModelShortName));
			WriteElementString(@"SerialNumber", @"", ((global::System.String)o.@SerialNumber));
			WriteElementString(@"ROMVersion", @"", ((global::System.String)o.@ROMVersion));
			WriteElementString(@"UnitID", @"", ((global::System.String)o.@UnitID));
			// Each optional unit is written as a group, in this order: an Installed flag, a model
			// name, a serial number and a unit ID. The degassing unit comes first, then the
			// solenoid valve, then valves A to D.
			WriteElementStringRaw(@"DegassingUnit_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@DegassingUnit_Installed)));
			{
				global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType v = (global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType)((global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType)o.@DegassingUnit_Model);
				WriteElementString(@"DegassingUnit_Model", @"", Write5_EnumDegassingUnitType(v));
			}
			WriteElementString(@"DegassingUnit_SerialNumber", @"", ((global::System.String)o.@DegassingUnit_SerialNumber));
			WriteElementString(@"DegassingUnit_UnitID", @"", ((global::System.String)o.@DegassingUnit_UnitID));
			// Unlike the other model fields, FlowChannelValveType is written as its integer value
			// and not through a name switch.
			WriteElementStringRaw(@"FlowChannelValveType", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@FlowChannelValveType)));
			WriteElementStringRaw(@"SolenoidValve_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SolenoidValve_Installed)));
			{
				global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel v = (global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel)((global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel)o.@SolenoidValve_Model);
				WriteElementString(@"SolenoidValve_Model", @"", Write6_EnumSubconSolenoidValveModel(v));
			}
			WriteElementString(@"SolenoidValve_SerialNumber", @"", ((global::System.String)o.@SolenoidValve_SerialNumber));
			WriteElementString(@"SolenoidValve_UnitID", @"", ((global::System.String)o.@SolenoidValve_UnitID));
			// Valves A and B use the two-position model enum, and valves C and D use the
			// six-position one. Swapping the writer methods would throw or mislabel the values.
			WriteElementStringRaw(@"ValveA_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ValveA_Installed)));
			{
				global::Calvetix.LCDriver.CommonData.Enum2posValveModel v = (global::Calvetix.LCDriver.CommonData.Enum2posValveModel)((global::Calvetix.LCDriver.CommonData.Enum2posValveModel)o.@ValveA_Model);
				WriteElementString(@"ValveA_Model", @"", Write7_Enum2posValveModel(v));
			}
			WriteElementString(@"ValveA_SerialNumber", @"", ((global::System.String)o.@ValveA_SerialNumber));
			WriteElementString(@"ValveA_UnitID", @"", ((global::System.String)o.@ValveA_UnitID));
			WriteElementStringRaw(@"ValveB_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ValveB_Installed)));
			{
				global::Calvetix.LCDriver.CommonData.Enum2posValveModel v = (global::Calvetix.LCDriver.CommonData.Enum2posValveModel)((global::Calvetix.LCDriver.CommonData.Enum2posValveModel)o.@ValveB_Model);
				WriteElementString(@"ValveB_Model", @"", Write7_Enum2posValveModel(v));
			}
			WriteElementString(@"ValveB_SerialNumber", @"", ((global::System.String)o.@ValveB_SerialNumber));
			WriteElementString(@"ValveB_UnitID", @"", ((global::System.String)o.@ValveB_UnitID));
			WriteElementStringRaw(@"ValveC_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ValveC_Installed)));
			{
				global::Calvetix.LCDriver.CommonData.Enum6posValveModel v = (global::Calvetix.LCDriver.CommonData.Enum6posValveModel)((global::Calvetix.LCDriver.CommonData.Enum6posValveModel)o.@ValveC_Model);
				WriteElementString(@"ValveC_Model", @"", Write8_Enum6posValveModel(v));
			}
			WriteElementString(@"ValveC_SerialNumber", @"", ((global::System.String)o.@ValveC_SerialNumber));
			WriteElementString(@"ValveC_UnitID", @"", ((global::System.String)o.@ValveC_UnitID));
			WriteElementStringRaw(@"ValveD_Installed", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@ValveD_Installed)));
			{
				global::Calvetix.LCDriver.CommonData.Enum6posValveModel v = (global::Calvetix.LCDriver.CommonData.Enum6posValveModel)((global::Calvetix.LCDriver.CommonData.Enum6posValveModel)o.@ValveD_Model);
				WriteElementString(@"ValveD_Model", @"", Write8_Enum6posValveModel(v));
			}
			WriteElementString(@"ValveD_SerialNumber", @"", ((global::System.String)o.@ValveD_SerialNumber));
			WriteElementString(@"ValveD_UnitID", @"", ((global::System.String)o.@ValveD_UnitID));
			// Closes SubconConfig. Every child above must already have been written, because the
			// element order is fixed by the order of these calls.
			WriteEndElement(o);
		}

		/// <summary>
		/// Write8_Enum6posValveModel
		/// </summary>
		string Write8_Enum6posValveModel(global::Calvetix.LCDriver.CommonData.Enum6posValveModel v)
		{
			// Maps each listed member to its own name, for example FCV13AL to "FCV13AL". A value
			// made by casting an unlisted integer, such as 99, reaches the default case.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CommonData.Enum6posValveModel.@None: s = @"None"; break;
				case global::Calvetix.LCDriver.CommonData.Enum6posValveModel.@FCV13AL: s = @"FCV13AL"; break;
				case global::Calvetix.LCDriver.CommonData.Enum6posValveModel.@FCV14AH: s = @"FCV14AH"; break;
				// The value is widened to Int64 and formatted with the invariant culture, so the
				// exception message shows the same digits, for example "99", whatever the current
				// culture.
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.Enum6posValveModel");
			}
			return s;
		}

		/// <summary>
		/// Write7_Enum2posValveModel
		/// </summary>
		string Write7_Enum2posValveModel(global::Calvetix.LCDriver.CommonData.Enum2posValveModel v)
		{
			// Follows the same name-or-throw pattern for the two-position valve models used by
			// valves A and B.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CommonData.Enum2posValveModel.@None: s = @"None"; break;
				case global::Calvetix.LCDriver.CommonData.Enum2posValveModel.@FCV12AH: s = @"FCV12AH"; break;
				case global::Calvetix.LCDriver.CommonData.Enum2posValveModel.@FCV32AH: s = @"FCV32AH"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.Enum2posValveModel");
			}
			return s;
		}

		/// <summary>
		/// Write6_EnumSubconSolenoidValveModel
		/// </summary>
		string Write6_EnumSubconSolenoidValveModel(global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel v)
		{
			// Only the six listed solenoid valve models have names. Any other numeric value throws
			// and stops the write.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@None: s = @"None"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@FCV10AL: s = @"FCV10AL"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@FCV10ALvp: s = @"FCV10ALvp"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@FCV11AL: s = @"FCV11AL"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@FCV11ALS: s = @"FCV11ALS"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel.@FCV15AL: s = @"FCV15AL"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSubconSolenoidValveModel");
			}
			return s;
		}

		/// <summary>
		/// Write5_EnumDegassingUnitType
		/// </summary>
		string Write5_EnumDegassingUnitType(global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType v)
		{
			// Only None and DGU10A are accepted here. Anything else throws.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType.@None: s = @"None"; break;
				case global::Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType.@DGU10A: s = @"DGU10A"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType");
			}
			return s;
		}

		/// <summary>
		/// Write4_EnumSubControllerType
		/// </summary>
		string Write4_EnumSubControllerType(global::Calvetix.LCDriver.CommonData.EnumSubControllerType v)
		{
			// Covers the three subcontroller models. A numeric value outside them throws instead
			// of being written as a number.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.@Unknown: s = @"Unknown"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.@OptionBoxVp: s = @"OptionBoxVp"; break;
				case global::Calvetix.LCDriver.CommonData.EnumSubControllerType.@OptionBoxVpB: s = @"OptionBoxVpB"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumSubControllerType");
			}
			return s;
		}

		/// <summary>
		/// Write3_ConnectionInfo
		/// </summary>
		private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType)
		{
			// Casting to object makes this a reference check, so any == operator that
			// ConnectionInfo might define is not used.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// As with ConfigData, a subclass of ConnectionInfo is rejected when no xsi:type is
			// requested.
			if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"ConnectionInfo", @"");
			// Five children are written in this fixed order. Null strings are skipped, and
			// SharedPort is always present as "true" or "false".
			WriteElementString(@"Address", @"", ((global::System.String)o.@Address));
			WriteElementString(@"Details", @"", ((global::System.String)o.@Details));
			WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)o.@SharedPort)));
			WriteElementString(@"SubAddress", @"", ((global::System.String)o.@SubAddress));
			WriteElementString(@"Type", @"", ((global::System.String)o.@Type));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write1_EnumComponentID
		/// </summary>
		string Write1_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v)
		{
			// Each of the listed component IDs maps to its own name. Any other numeric value
			// throws.
			string s = null;
			switch (v)
			{
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@Unknown: s = @"Unknown"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@SYSCON: s = @"SYSCON"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@ISO: s = @"ISO"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@BGE: s = @"BGE"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@TGE: s = @"TGE"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@LPGE: s = @"LPGE"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@BINPUMP: s = @"BINPUMP"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@SAMPLER: s = @"SAMPLER"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@OVEN: s = @"OVEN"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@UV: s = @"UV"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@RF: s = @"RF"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@RID: s = @"RID"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@AD: s = @"AD"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@SUBCON: s = @"SUBCON"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@SUBCONB: s = @"SUBCONB"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@PDA: s = @"PDA"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@IntegratedLC: s = @"IntegratedLC"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@PUMP: s = @"PUMP"; break;
				case global::Calvetix.LCDriver.CommonData.EnumComponentID.@FRC: s = @"FRC"; break;
				default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
			}
			return s;
		}

		/// <summary>
		/// InitCallbacks
		/// </summary>
		protected override void InitCallbacks()
		{
		}
	}
}
