/*
 * Turns a pump configuration object into XML. Write11_PumpConfig is the entry point: it starts the
 * document, then writes either a nil PumpConfig element or the element built by
 * Write10_ConfigData. Write10_ConfigData writes Version as an attribute and every other field as a
 * child element, in a fixed order. It descends into Write3_ConnectionInfo and, once per list item,
 * Write9_ModuleConfigData. Enum fields become their member names through switch helpers that throw
 * on any value without a case. All output goes through the writer held by the
 * XmlSerializationWriter base class, so calls must run in document order.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.ConfigData
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.Schema;
    using System.Collections.Generic;
	
	
	/// <remarks/>
	public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
		
		/// <summary>
		/// Accepts any object but casts it to ConfigData, so a non-null argument of another type
		/// throws InvalidCastException before any element is written.
		/// </summary>
		public void Write11_PumpConfig(object o) {
			this.WriteStartDocument();
			// A null root still produces a PumpConfig element carrying the nil marker, not an
			// empty document.
			if ((o == null)) {
				this.WriteNullTagLiteral("PumpConfig", "");
				return;
			}
			this.TopLevelElement();
			this.Write10_ConfigData("PumpConfig", "", ((Calvetix.LCDriver.CBM20A.Pump.ConfigData)(o)), true, false);
		}
		
		/// <summary>
		/// Shared pattern for the element writers here: n and ns name the element, isNullable
		/// decides whether null yields a nil element or nothing at all, and needType adds an
		/// xsi:type attribute.
		/// </summary>
		private void Write10_ConfigData(string n, string ns, Calvetix.LCDriver.CBM20A.Pump.ConfigData o, bool isNullable, bool needType) {
			if ((o == null)) {
				if (isNullable) {
					this.WriteNullTagLiteral(n, ns);
				}
				return;
			}
			// Without needType the type must match exactly; a subclass of ConfigData throws
			// instead of being written with only its base fields.
			if ((needType == false)) {
				System.Type t = o.GetType();
				if ((t != typeof(Calvetix.LCDriver.CBM20A.Pump.ConfigData))) {
					throw this.CreateUnknownTypeException(o);
				}
			}
			this.WriteStartElement(n, ns, o, false, null);
			if ((needType == true)) {
				this.WriteXsiType("ConfigData", "");
			}
			// Version is the only value written as an attribute, so it must be written before any
			// child element opens.
			this.WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((int)(o.Version))));
			// XmlConvert writes booleans as lowercase "true" or "false".
			this.WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(((bool)(o.DemoMode))));
			// The enum is emitted as its member name, not its number; for example
			// EnumComponentID.PUMP becomes "PUMP".
			this.WriteElementString("Type", "", this.Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)(o.Type))));
			this.WriteElementStringRaw("HasDeviceConfig", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDeviceConfig))));
			// isNullable is false, so a null ConnectionInfo leaves no ConnectionInfo element in
			// the output.
			this.Write3_ConnectionInfo("ConnectionInfo", "", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)(o.ConnectionInfo)), false, false);
			this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
			this.WriteElementString("ModelShortName", "", ((string)(o.ModelShortName)));
			this.WriteElementString("OperationMode", "", this.Write4_EnumPumpMode(((Calvetix.LCDriver.CommonData.EnumPumpMode)(o.OperationMode))));
			this.WriteElementString("SystemPumpMode", "", this.Write5_EnumSolventDeliveryMode(((Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode)(o.SystemPumpMode))));
			// Items are written as repeated ModuleConfig elements placed directly inside
			// PumpConfig with no wrapping list element, between SystemPumpMode and FastLC. A null
			// list writes nothing, and since isNullable is false a null item is skipped rather
			// than written as nil.
			System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.Pump.ModuleConfigData> a = ((System.Collections.Generic.List<Calvetix.LCDriver.CBM20A.Pump.ModuleConfigData>)(o.ModuleConfigDataList));
			if ((a != null)) {
				for (int ia = 0; (ia < a.Count); ia = (ia + 1)) {
					this.Write9_ModuleConfigData("ModuleConfig", "", ((Calvetix.LCDriver.CBM20A.Pump.ModuleConfigData)(a[ia])), false, false);
				}
			}
			this.WriteElementStringRaw("FastLC", "", System.Xml.XmlConvert.ToString(((bool)(o.FastLC))));
			this.WriteElementStringRaw("PressureUnit", "", System.Xml.XmlConvert.ToString(o.PressureUnit));
			this.WriteElementStringRaw("Attribute_ContainAutosampler", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_ContainAutosampler))));
			this.WriteElementStringRaw("Attribute_AutosamplerIsDirectInjection", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_AutosamplerIsDirectInjection))));
			// Closes the element opened by WriteStartElement; the order of the calls above is the
			// order of the children in the XML.
			this.WriteEndElement(o);
		}
		
		/// <summary>
		/// Writes one ModuleConfig element: model and port as enum names, identity strings, valve
		/// settings and the delivered-volume counter, each as a child element.
		/// </summary>
		private void Write9_ModuleConfigData(string n, string ns, Calvetix.LCDriver.CBM20A.Pump.ModuleConfigData o, bool isNullable, bool needType) {
			if ((o == null)) {
				if (isNullable) {
					this.WriteNullTagLiteral(n, ns);
				}
				return;
			}
			if ((needType == false)) {
				System.Type t = o.GetType();
				if ((t != typeof(Calvetix.LCDriver.CBM20A.Pump.ModuleConfigData))) {
					throw this.CreateUnknownTypeException(o);
				}
			}
			this.WriteStartElement(n, ns, o, false, null);
			if ((needType == true)) {
				this.WriteXsiType("ModuleConfigData", "");
			}
			this.WriteElementString("Model", "", this.Write6_EnumPumpType(((Calvetix.LCDriver.CommonData.EnumPumpType)(o.Model))));
			this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
			this.WriteElementString("ModelShortName", "", ((string)(o.ModelShortName)));
			this.WriteElementString("ModulePort", "", this.Write7_EnumModulePort(((Calvetix.LCDriver.CommonData.EnumModulePort)(o.ModulePort))));
			this.WriteElementString("SerialNumber", "", ((string)(o.SerialNumber)));
			this.WriteElementString("ROMVersion", "", ((string)(o.ROMVersion)));
			this.WriteElementString("UnitID", "", ((string)(o.UnitID)));
			this.WriteElementStringRaw("FlowChannelValveType", "", System.Xml.XmlConvert.ToString(o.FlowChannelValveType));
			this.WriteElementStringRaw("ValveInstalled", "", System.Xml.XmlConvert.ToString(((bool)(o.ValveInstalled))));
			this.WriteElementString("Valve_Model", "", this.Write8_EnumSolenoidValveModel(((Calvetix.LCDriver.CommonData.EnumSolenoidValveModel)(o.Valve_Model))));
			this.WriteElementString("Valve_SerialNumber", "", ((string)(o.Valve_SerialNumber)));
			this.WriteElementString("Valve_UnitID", "", ((string)(o.Valve_UnitID)));
			this.WriteElementStringRaw("Valve_MobilePhaseMixingEnabled", "", System.Xml.XmlConvert.ToString(((bool)(o.Valve_MobilePhaseMixingEnabled))));
			// XmlConvert formats the double in round-trip form, and infinities and NaN as "INF",
			// "-INF" and "NaN", so the text does not depend on the current culture.
			this.WriteElementStringRaw("SystemCheck_TotalDeliveredVolume", "", System.Xml.XmlConvert.ToString(((double)(o.SystemCheck_TotalDeliveredVolume))));
			this.WriteEndElement(o);
		}
		
		/// <summary>
		/// Each enum helper below maps a member to its own name. A value that matches no case, such
		/// as one cast from an unlisted integer, throws, and the exception reports that integer as
		/// invariant-culture text along with the enum's full type name.
		/// </summary>
		private string Write8_EnumSolenoidValveModel(Calvetix.LCDriver.CommonData.EnumSolenoidValveModel v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.None:
					s = "None";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.LPGEUnit:
					s = "LPGEUnit";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10AL:
					s = "FCV10AL";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV10ALvp:
					s = "FCV10ALvp";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL:
					s = "FCV11AL";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS:
					s = "FCV11ALS";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV15AL:
					s = "FCV15AL";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.RSV30A:
					s = "RSV30A";
					break;
				default:
					// Casting to long before formatting means the message carries the numeric
					// value, for example "7", and not a name.
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumSolenoidValveModel");
			}
			return s;
		}
		
		/// <summary>
		/// Only A, B, C and D are accepted; any other port value stops the whole write with an
		/// exception.
		/// </summary>
		private string Write7_EnumModulePort(Calvetix.LCDriver.CommonData.EnumModulePort v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumModulePort.A:
					s = "A";
					break;
				case Calvetix.LCDriver.CommonData.EnumModulePort.B:
					s = "B";
					break;
				case Calvetix.LCDriver.CommonData.EnumModulePort.C:
					s = "C";
					break;
				case Calvetix.LCDriver.CommonData.EnumModulePort.D:
					s = "D";
					break;
				default:
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumModulePort");
			}
			return s;
		}
		
		private string Write6_EnumPumpType(Calvetix.LCDriver.CommonData.EnumPumpType v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumPumpType.Unknown:
					s = "Unknown";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD:
					s = "LC30AD";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD:
					s = "LC20AD";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20AT:
					s = "LC20AT";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR:
					s = "LC20ADXR";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC30AD_OEM2:
					s = "LC30AD_OEM2";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20AD_OEM2:
					s = "LC20AD_OEM2";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20ADXR_OEM2:
					s = "LC20ADXR_OEM2";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20Ai:
					s = "LC20Ai";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpType.LC20AB:
					s = "LC20AB";
					break;
				default:
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumPumpType");
			}
			return s;
		}
		
		/// <summary>
		/// Has a BGEx2 case that Write4_EnumPumpMode lacks, so SystemPumpMode accepts one more mode
		/// than OperationMode does.
		/// </summary>
		private string Write5_EnumSolventDeliveryMode(Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.ISO:
					s = "ISO";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGE:
					s = "BGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.TGE:
					s = "TGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE:
					s = "LPGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGEx2:
					s = "BGEx2";
					break;
				default:
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode");
			}
			return s;
		}
		
		/// <summary>
		/// Accepts only ISO, BGE, TGE and LPGE; an OperationMode outside these four throws.
		/// </summary>
		private string Write4_EnumPumpMode(Calvetix.LCDriver.CommonData.EnumPumpMode v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumPumpMode.ISO:
					s = "ISO";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpMode.BGE:
					s = "BGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpMode.TGE:
					s = "TGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE:
					s = "LPGE";
					break;
				default:
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumPumpMode");
			}
			return s;
		}
		
		/// <summary>
		/// Same null and type rules as the other element writers; the connection fields are written
		/// in the fixed order Address, Details, SharedPort, SubAddress, Type.
		/// </summary>
		private void Write3_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
			if ((o == null)) {
				if (isNullable) {
					this.WriteNullTagLiteral(n, ns);
				}
				return;
			}
			if ((needType == false)) {
				System.Type t = o.GetType();
				if ((t != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo))) {
					throw this.CreateUnknownTypeException(o);
				}
			}
			this.WriteStartElement(n, ns, o, false, null);
			if ((needType == true)) {
				this.WriteXsiType("ConnectionInfo", "");
			}
			this.WriteElementString("Address", "", ((string)(o.Address)));
			this.WriteElementString("Details", "", ((string)(o.Details)));
			// SharedPort is the only non-string field here and is written raw as "true" or
			// "false".
			this.WriteElementStringRaw("SharedPort", "", System.Xml.XmlConvert.ToString(((bool)(o.SharedPort))));
			this.WriteElementString("SubAddress", "", ((string)(o.SubAddress)));
			this.WriteElementString("Type", "", ((string)(o.Type)));
			this.WriteEndElement(o);
		}
		
		/// <summary>
		/// Translates the component type for the Type element of ConfigData; any value without a
		/// case throws.
		/// </summary>
		private string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
			string s = null;
			switch (v) {
				case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown:
					s = "Unknown";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
					s = "SYSCON";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
					s = "ISO";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
					s = "BGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
					s = "TGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
					s = "LPGE";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP:
					s = "BINPUMP";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
					s = "SAMPLER";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN:
					s = "OVEN";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.UV:
					s = "UV";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.RF:
					s = "RF";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.RID:
					s = "RID";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.AD:
					s = "AD";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON:
					s = "SUBCON";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB:
					s = "SUBCONB";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.PDA:
					s = "PDA";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC:
					s = "IntegratedLC";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
					s = "PUMP";
					break;
				case Calvetix.LCDriver.CommonData.EnumComponentID.FRC:
					s = "FRC";
					break;
				default:
					throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
			}
			return s;
		}
		
		/// <summary>
		/// The base class requires this override, and it registers nothing, so no callbacks run
		/// while writing.
		/// </summary>
		protected override void InitCallbacks() {
		}
	}
}
