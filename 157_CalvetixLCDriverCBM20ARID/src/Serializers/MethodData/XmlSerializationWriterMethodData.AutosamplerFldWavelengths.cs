/*
 * Writes time-program command objects as XML elements, one method per class. The classes are
 * integrated oven commands, autosampler and integrated autosampler commands, and the fluorescence
 * detector's three excitation and three emission wavelength commands. Each family has a dispatcher
 * on its base class that checks the object's runtime type and hands it to the writer for that
 * exact subclass with needType set, so the element gets an xsi:type attribute naming the concrete
 * class. Leaf writers open element n, add the type attribute when asked, write any value child,
 * and close the element. A null object gives a nil-marked element only when isNullable is true,
 * and a runtime type not listed makes the methods throw an unknown-type exception.
 */
using System;
using System.Xml.Serialization;
using static Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Writes one valve-position command as element n with a single Rv child. needType true
		/// means a dispatcher on the base type called this, so the concrete name must go into
		/// xsi:type; needType false requires the object to be exactly this class.
		/// </summary>
		void Write54_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position o, bool isNullable, bool needType) {
			// With isNullable, a null object becomes an empty element marked nil, so a reader sees
			// an explicit null; otherwise nothing is written for it.
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// This compares types exactly, not by assignability, so a subclass of this type passed
			// with needType false throws rather than being written in this shape.
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) throw CreateUnknownTypeException((object)o);
			// The same object goes to WriteStartElement here and to WriteEndElement below, so the
			// base writer can pair the two calls; keep them matched on every path that opens an
			// element.
			WriteStartElement(n, ns, (object)o, false, null);
			// The attribute has to be written right after the start tag and before any child
			// element, because XML attributes cannot follow content.
			if (needType) WriteXsiType(@"Integrated_Oven_Command_Valve_Position", @"");
			// XmlConvert gives a culture-invariant text form of Rv, so the output does not depend
			// on the machine's locale; the raw write inserts that text unchanged.
			WriteElementStringRaw(@"Rv", @"", global::System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o).Rv));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for oven commands: it picks the writer for the object's concrete class among
		/// valve position, off and temperature. For example, a valve-position object comes out as
		/// element n with xsi:type="Integrated_Oven_Command_Valve_Position" and an Rv child.
		/// </summary>
		void Write55_Integrated_Oven_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// The type switch runs only when needType is false. If needType is true, or if the
			// object is exactly the base class (the empty branch), the method returns without
			// writing an element.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
					// isNullable is passed on, but o is already known to be non-null here, so it
					// does not change what the subclass writer emits.
					Write54_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
					// Off commands go to a separate writer; needType true makes that writer emit
					// the type attribute instead of running its own exact-type guard.
					Write53_Integrated_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
					// Temperature commands are routed the same way, to the temperature writer.
					Write52_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// The rinse command writes no members, so its output is an empty element n, plus xsi:type
		/// when a dispatcher calls it; the element alone stands for the command.
		/// </summary>
		void Write56_Autosampler_Command_Rinse(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// This uses the same exact-type guard as the other leaf writers: with needType false,
			// any other runtime type throws.
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			// When a dispatcher calls this, the xsi:type value is the only thing in the output
			// that tells rinse apart from inject and spurge.
			if (needType) WriteXsiType(@"Autosampler_Command_Rinse", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// The inject command has the same empty-element form as rinse; only the element name or
		/// the xsi:type value tells the two apart.
		/// </summary>
		void Write57_Autosampler_Command_Inject(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Runs only for direct calls (needType false); a dispatcher has already matched the
			// type and passes needType true.
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"Autosampler_Command_Inject", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// The spurge command is a third empty-element command and follows the rinse and inject
		/// pattern exactly.
		/// </summary>
		void Write58_Autosampler_Command_Spurge(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"Autosampler_Command_Spurge", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for autosampler commands. The checks compare exact types, so the order
		/// spurge, inject, rinse does not change which branch is taken.
		/// </summary>
		void Write59_Autosampler_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// As in the oven dispatcher, an object that is exactly the base class, or a call with
			// needType true, ends without output.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
					// needType true here is what makes the spurge writer add
					// xsi:type="Autosampler_Command_Spurge", so a reader can rebuild the subclass.
					Write58_Autosampler_Command_Spurge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
					Write57_Autosampler_Command_Inject(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
					Write56_Autosampler_Command_Rinse(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Integrated autosampler rinse: writes an empty element, plus
		/// xsi:type="Integrated_Autosampler_Command_Rinse" when needType is set. That distinct type
		/// name is what separates it from the plain autosampler rinse in the output.
		/// </summary>
		void Write60_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false the object must be exactly this class; a subclass would throw
			// here.
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Rinse", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Integrated autosampler inject: an empty element whose type name alone identifies the
		/// command.
		/// </summary>
		void Write61_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Inject", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Integrated autosampler spurge: same empty-element form; the element name or xsi:type
		/// carries the meaning.
		/// </summary>
		void Write62_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"Integrated_Autosampler_Command_Spurge", @"");
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for integrated autosampler commands: it sends spurge, inject and rinse
		/// objects to their leaf writers and throws for any other derived type.
		/// </summary>
		void Write63_Integrated_Autosampler_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Output appears only through one of the three subclass branches; the base class
			// itself and needType true both return with nothing written.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
					Write62_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
					Write61_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
					Write60_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Excitation wavelength 1 for detector A. The value is read through the shared base class
		/// FLD_Command_ExcitationWavelength1, so detectors A and B write an identical Wavelength
		/// child and differ only in xsi:type.
		/// </summary>
		void Write65_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false, only an exact DetA excitation-1 object gets past this check.
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength1", @"");
			// The value is cast to double before XmlConvert, so it always uses the invariant
			// double text form: 350 gives "350" and 350.5 gives "350.5", never a locale form such
			// as "350,5".
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B counterpart of Write65_Item; same layout, but with xsi:type
		/// FLD_DetB_Command_ExcitationWavelength1.
		/// </summary>
		void Write100_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength1", @"");
			// Reads Wavelength through the same base-class cast as the detector A writer, so the
			// two children stay in the same format.
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for excitation wavelength 1. A DetA object with Wavelength 280 comes out as
		/// element n with xsi:type="FLD_DetA_Command_ExcitationWavelength1" and a child element
		/// Wavelength containing 280.
		/// </summary>
		void Write64_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Detector B is checked before detector A, but because the types are compared exactly,
			// each object matches at most one branch.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
					// Routing with needType true skips the leaf's exact-type guard and adds the
					// attribute the reader needs to tell B from A.
					Write100_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
					Write65_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Emission wavelength 1 for detector A, read through FLD_Command_EmissionWavelength1 and
		/// written as one Wavelength child.
		/// </summary>
		void Write67_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength1", @"");
			// The double conversion plus XmlConvert gives the same invariant text as the
			// excitation writers; for example, 450 becomes "450".
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B emission wavelength 1; it matches Write67_Item except for the xsi:type name.
		/// </summary>
		void Write101_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength1", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for emission wavelength 1: it sends DetB and DetA objects to their writers
		/// and throws for any other subclass.
		/// </summary>
		void Write66_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Nothing is written when the object is exactly the emission-1 base class or when
			// needType is true.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
					Write101_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
					Write67_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Excitation wavelength 2 for detector A; slot 2 has its own base class,
		/// FLD_Command_ExcitationWavelength2, which supplies Wavelength.
		/// </summary>
		void Write69_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength2", @"");
			// The cast goes to the slot-2 base class, not the slot-1 one, because the slots are
			// separate type hierarchies.
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B excitation wavelength 2; same single Wavelength child, with the DetB type
		/// name.
		/// </summary>
		void Write102_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength2", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for excitation wavelength 2, built like the slot-1 dispatcher.
		/// </summary>
		void Write68_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Unlisted runtime types reach the final else and throw, so they are never written
			// under the base element.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
					Write102_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
					Write69_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Emission wavelength 2 for detector A; Wavelength is read through
		/// FLD_Command_EmissionWavelength2.
		/// </summary>
		void Write71_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength2", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B emission wavelength 2; the output differs from detector A only in the
		/// xsi:type value.
		/// </summary>
		void Write103_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength2", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for emission wavelength 2. Passing needType true to the leaf writers is what
		/// places the concrete type name on the element.
		/// </summary>
		void Write70_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
					Write103_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
					Write71_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Excitation wavelength 3 for detector A, read through its own slot-3 base class.
		/// </summary>
		void Write73_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength3", @"");
			// This uses the same invariant numeric text as the other slots, so a value such as
			// 220.25 is written as "220.25" whatever the system culture.
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B excitation wavelength 3; the same shape as Write73_Item.
		/// </summary>
		void Write104_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength3", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for excitation wavelength 3; it writes through one of the two detector
		/// writers or throws.
		/// </summary>
		void Write72_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// As in the other dispatchers, this type switch is the only route to output.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
					Write104_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
					Write73_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}

		/// <summary>
		/// Emission wavelength 3 for detector A, the last detector-A slot writer; one Wavelength
		/// child read through FLD_Command_EmissionWavelength3.
		/// </summary>
		void Write75_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength3", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Detector B emission wavelength 3; the same element layout with the DetB type name.
		/// </summary>
		void Write105_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) throw CreateUnknownTypeException((object)o);
			WriteStartElement(n, ns, (object)o, false, null);
			if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength3", @"");
			WriteElementStringRaw(@"Wavelength", @"", global::System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
			WriteEndElement((object)o);
		}

		/// <summary>
		/// Dispatcher for emission wavelength 3. A DetB object with Wavelength 500 comes out as
		/// element n with xsi:type="FLD_DetB_Command_EmissionWavelength3" and a Wavelength child
		/// containing 500.
		/// </summary>
		void Write74_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Only the two detector subclasses produce output; anything else throws, and the base
			// class alone or needType true writes nothing.
			if (!needType) {
				System.Type t = ((object)o).GetType();
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
					Write105_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
					Write75_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else throw CreateUnknownTypeException((object)o);
			}
		}
	}
}
