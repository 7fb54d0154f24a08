/*
 * Writes time-program command objects as XML elements through the XmlSerializationWriter base
 * class, with one private writer per command type. Each writer follows the same path. A null
 * object yields either an xsi:nil element or nothing. Otherwise the runtime type is compared for
 * exact identity with the declared type, and a known subclass is handed to its own writer with
 * needType set to true so that writer emits an xsi:type attribute. The writers for types that have
 * subclasses act as dispatchers, while the leaf writers accept only their exact type. Every
 * element is opened and closed with the object itself passed in, and holds at most one child
 * element carrying the command's value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Writes a Subcon_Command_ValveC_Position or one of its two listed subclasses. The
		/// subclass cases go to Write68_Item and Write61_Item, called with needType true so the
		/// subclass name reaches the output as xsi:type.
		/// </summary>
		private void Write60_Subcon_Command_ValveC_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
			// The cast to object makes this a reference test, so no user-defined == operator on
			// the command type runs here.
			if ((object)o == null) {
				// With isNullable false a null command produces no element at all and the parent
				// just lacks it; with true an empty element named n is written and marked as nil.
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			// The runtime type is checked only when the caller has not asked for xsi:type. Callers
			// passing true have already picked the writer for the exact type, so repeating the
			// dispatch is skipped.
			if (!needType) {
				System.Type t = o.GetType();
				// This is exact type identity, not assignability. A class deriving from one of the
				// listed subclasses is not matched by its ancestor's branch and reaches the
				// exception below.
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
						Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
						Write61_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
						return;
						}
					// Any unlisted runtime type throws here, before WriteStartElement, so no
					// partial element is written for this object.
					throw CreateUnknownTypeException(o);
					}
				}
			
			// Passing o lets the base writer track the object while its element is open.
			// WriteEndElement(o) below releases it, so the two calls stay paired on every path
			// that gets this far.
			WriteStartElement(n, ns, o, false, null);
			// The type name is written with an empty namespace, matching the empty namespace used
			// for the child elements.
			if (needType) WriteXsiType(@"Subcon_Command_ValveC_Position", @"");
			// XmlConvert.ToString formats Valve without regard to the current culture, so a given
			// value yields the same text on every machine. That text then goes out through the raw
			// element writer as is.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(o.Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for SubconB_Command_ValveD_Position. Write62_Subcon_Command_ValveD_Position
		/// and Write76_Subcon_Command both call it with needType true, so on those paths it writes
		/// xsi:type and skips its type check.
		/// </summary>
		private void Write63_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				// Called with needType false, it accepts only this exact type. It has no subclass
				// branches, so any further-derived object throws.
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconB_Command_ValveD_Position", @"");
			// Valve is read through a cast to the base valve-D type, so this element matches the
			// one the base writer emits. The base and subclass outputs differ only in the xsi:type
			// attribute.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Same shape as Write63_Item, for the SubconA variant. The two writers differ only in the
		/// accepted type and the xsi:type name.
		/// </summary>
		private void Write69_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconA_Command_ValveD_Position", @"");
			// Example: a SubconA_Command_ValveD_Position given to Write62 with needType false
			// arrives here with needType true. It yields element n with xsi:type
			// SubconA_Command_ValveD_Position and a single Valve child.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the valve-D family. A plain instance is written here, while the SubconA
		/// and SubconB subclasses are routed to Write69_Item and Write63_Item.
		/// </summary>
		private void Write62_Subcon_Command_ValveD_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
					// The tests are exact equalities and at most one can hold, so the order of the
					// two branches does not change the result.
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
						Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
						Write63_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
						return;
						}
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command_ValveD_Position", @"");
			// A plain instance written with needType false gets no xsi:type, which distinguishes
			// it in the output from the two subclasses.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(o.Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for SubconB_Command_ValveB_Position. It reads Valve through the base valve-B
		/// type and otherwise matches the other leaf valve writers.
		/// </summary>
		private void Write65_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
					// Only the exact type passes when no xsi:type was requested. A deeper subclass
					// throws rather than being written as this type.
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconB_Command_ValveB_Position", @"");
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the SubconA valve-B variant, reached from
		/// Write64_Subcon_Command_ValveB_Position and Write76_Subcon_Command with needType true.
		/// </summary>
		private void Write75_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconA_Command_ValveB_Position", @"");
			// The cast to the base valve-B type gives access to the Valve value shared by both
			// valve-B subclasses.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the valve-B family. It mirrors the valve-C and valve-D writers: plain
		/// instances are written here and the two listed subclasses are handed on.
		/// </summary>
		private void Write64_Subcon_Command_ValveB_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				// Example: for a SubconB_Command_ValveB_Position with needType false, this test
				// succeeds, the SubconA test fails, and the SubconB test sends it to Write65_Item.
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
						Write75_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
						Write65_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
						return;
						}
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command_ValveB_Position", @"");
			// Valve is read directly because o is already typed as the base valve-B class.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(o.Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the SubconA valve-A variant. Its output is element n, an optional
		/// xsi:type naming this variant, and one Valve child.
		/// </summary>
		private void Write67_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconA_Command_ValveA_Position", @"");
			// Valve is read through the base valve-A type, so this child matches the one written
			// by Write66_Subcon_Command_ValveA_Position.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the SubconB valve-A variant, with the same rules as Write67_Item.
		/// </summary>
		private void Write74_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
					// Reached only with needType false when called outside the dispatchers. Any
					// object whose exact type differs throws.
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconB_Command_ValveA_Position", @"");
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the valve-A family. It tests SubconB before SubconA; since the tests are
		/// exact equalities, that order has no effect on which writer runs.
		/// </summary>
		private void Write66_Subcon_Command_ValveA_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
						Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
						Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
						return;
						}
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command_ValveA_Position", @"");
			// A plain valve-A instance ends here with its Valve child, and with xsi:type only when
			// the caller requested it.
			WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(o.Valve));
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the SubconA solenoid-valve variant. Its child is written with
		/// WriteElementString, not the raw form, because SolenoidValve is passed as a string value.
		/// </summary>
		private void Write71_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconA_Command_SolenoidValve_Position", @"");
			// The cast to the base solenoid type reaches the SolenoidValve value shared with
			// Write70_Item's output.
			WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the solenoid-valve family. Only one subclass is listed, so every runtime
		/// type other than the base and SubconA throws.
		/// </summary>
		private void Write70_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
						Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
						return;
						}
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command_SolenoidValve_Position", @"");
			// The same child element name is used as in Write71_Item, so base and subclass
			// elements differ only in xsi:type.
			WriteElementString(@"SolenoidValve", @"", o.SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the SubconA degassing-unit variant. DegassingUnitState is formatted with
		/// XmlConvert and written raw, like the valve values.
		/// </summary>
		private void Write73_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"SubconA_Command_DegassingUnitMode", @"");
			// The value is read through the base degassing type, so this child matches the one
			// written by Write72_Item.
			WriteElementStringRaw(@"DegassingUnitState", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the degassing-unit family, with SubconA as its only listed subclass.
		/// </summary>
		private void Write72_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
						Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
						return;
						}
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command_DegassingUnitMode", @"");
			// A plain degassing command carries its state in this single child element.
			WriteElementStringRaw(@"DegassingUnitState", @"", System.Xml.XmlConvert.ToString(o.DegassingUnitState));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the whole Subcon_Command hierarchy. Each of the sixteen listed types goes
		/// straight to its own writer with needType true, so a SubconA or SubconB variant bypasses
		/// the family dispatcher above it.
		/// </summary>
		private void Write76_Subcon_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				// Example: a SubconB_Command_ValveC_Position with needType false fails this test,
				// matches only the final branch, and is written by Write61_Item with xsi:type set.
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
						Write72_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
						Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
						Write70_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
						Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
						// Family base types go to their own writers with needType true. Those
						// writers then skip their dispatch and write the base xsi:type and their
						// value child directly.
						Write66_Subcon_Command_ValveA_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
						Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
						Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
						Write64_Subcon_Command_ValveB_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
						Write75_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
						Write65_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
						Write62_Subcon_Command_ValveD_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
						Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
						Write63_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
						Write60_Subcon_Command_ValveC_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
						Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
						Write61_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
						return;
						}
					// A Subcon_Command subclass with no branch in this list throws when written
					// through this method, even if a family dispatcher handles it.
					throw CreateUnknownTypeException(o);
					}
				}
			
			// A plain Subcon_Command carries no fields this writer emits, so its element stays
			// empty apart from an optional xsi:type.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Subcon_Command", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for Pump_Command_SolenoidValveD. Like the other three pump solenoid leaves,
		/// it writes one SolenoidValve string child.
		/// </summary>
		private void Write78_Pump_Command_SolenoidValveD(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
					// With needType false only the exact type passes, since this writer has no
					// subclass branches.
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Pump_Command_SolenoidValveD", @"");
			// SolenoidValve is read through the base Pump_Command_SolenoidValve type, which all
			// four pump solenoid leaves share.
			WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the B variant of the pump solenoid command. It matches
		/// Write78_Pump_Command_SolenoidValveD except for the accepted type and xsi:type name.
		/// </summary>
		private void Write79_Pump_Command_SolenoidValveB(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Pump_Command_SolenoidValveB", @"");
			WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the C variant, with the same null, type and output rules as the other
		/// pump solenoid leaves.
		/// </summary>
		private void Write80_Pump_Command_SolenoidValveC(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Pump_Command_SolenoidValveC", @"");
			WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Leaf writer for the A variant. Write77_Pump_Command_SolenoidValve reaches it with
		/// needType true, so its xsi:type names the A variant.
		/// </summary>
		private void Write81_Pump_Command_SolenoidValveA(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Pump_Command_SolenoidValveA", @"");
			WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the pump solenoid-valve commands. It tests A, C, B and D in that order,
		/// which has no effect on the outcome because each test is an exact type equality.
		/// </summary>
		private void Write77_Pump_Command_SolenoidValve(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
				}
			if (!needType) {
				System.Type t = o.GetType();
				if ((object)t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
						Write81_Pump_Command_SolenoidValveA(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
						Write80_Pump_Command_SolenoidValveC(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
						Write79_Pump_Command_SolenoidValveB(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
						return;
						}
					if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
						Write78_Pump_Command_SolenoidValveD(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
						return;
						}
					// A pump solenoid subclass outside these four throws before any element is
					// started.
					throw CreateUnknownTypeException(o);
					}
				}
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"Pump_Command_SolenoidValve", @"");
			// A plain Pump_Command_SolenoidValve writes the same SolenoidValve child as its
			// subclasses, so only xsi:type tells them apart in the output.
			WriteElementString(@"SolenoidValve", @"", o.SolenoidValve);
			WriteEndElement(o);
		}
	}
}
