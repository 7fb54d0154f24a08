/*
 * Writes a value typed as CommandBase as one XML element, choosing how to write it from the
 * object's exact runtime type. A null value yields a nil element only when nullable, and otherwise
 * nothing. When no type attribute is demanded, a chain of exact type comparisons hands each listed
 * subclass to its own writer, passing needType as true, and then returns. An object that is
 * exactly CommandBase, or any object when needType is already true, ends in an empty element that
 * carries an xsi:type of CommandBase only if needType was true. Any other runtime type raises the
 * base writer's unknown-type exception.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.MethodDataB {
  public partial class XmlSerializationWriterMethodDataB : System.Xml.Serialization.XmlSerializationWriter {
    /// <summary>
    /// n and ns are the element name and namespace, and every writer reached from here receives
    /// them unchanged. isNullable decides what a null value produces. needType decides whether the
    /// runtime type is examined at all, and whether the xsi:type attribute is written at the end.
    /// Apart from what goes to the XML writer, the only outcome is a thrown exception when the type
    /// is not listed.
    /// </summary>
    void Write152_CommandBase(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
      // The cast to object makes this a plain reference comparison, so any == operator defined on
      // CommandBase is bypassed. Null has to be settled here, before the GetType call below,
      // because calling GetType on a null reference would throw.
      if ((object)o == null) {
        // With isNullable true a null still produces an element, marked nil so a reader can tell
        // it apart from an empty command. With isNullable false nothing is written at all and the
        // element is simply absent from the output.
        if (isNullable) WriteNullTagLiteral(n, ns);
        // Because of this early return, every per-type writer that this method calls receives a
        // non-null object.
        return;
      }
      // With needType false the exact runtime type picks the writer. With needType true this whole
      // chain is skipped, and the object goes out as a bare CommandBase element whatever its
      // class. For example, a UVD_Command_Lamp passed with needType true gives an empty element
      // typed CommandBase, with none of that class's own data written between its start and end.
      if (!needType) {
        // GetType returns the most derived class of the object, and every test below compares it
        // with ==, so only exact matches count. A class that derives from, say, Pump_Command but
        // has no branch of its own matches nothing here and reaches the throw at the end.
        System.Type t = o.GetType();
        // An object whose class is exactly CommandBase runs this empty branch and then drops out
        // of the chain to the element writing at the bottom of the method.
        if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)) {
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
          // Each matching branch casts o to the type it just compared, and the cast cannot fail
          // because t equals that type. The branch then calls the writer for that type, passing
          // true for needType in place of the caller's false, and returns.
          Write151_UVD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
          // Without this return, control would leave the chain and reach the CommandBase writing
          // at the bottom, putting a second element into the output for the same object.
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
          // The writer numbers do not follow the order of the checks. UVD_Command_Zero goes to
          // Write142, and the next two branches go to Write144 and Write143. Match each type to
          // its writer by reading the branch itself, never by counting positions.
          Write142_UVD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
          // Trace: o is a UVD_DetA_Command_Zero and needType is false. The tests for CommandBase,
          // UVD_Command and UVD_Command_Zero fail, and this one matches.
          // Write144_UVD_DetA_Command_Zero then runs with needType true, and the return below ends
          // the call with nothing else written.
          Write144_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
          // The DetB form has a writer of its own. Because equality is tested, not assignability,
          // a DetB object never reaches Write142_UVD_Command_Zero, even if its class were to
          // derive from UVD_Command_Zero.
          Write143_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
          // n, ns and isNullable are forwarded unchanged, so the element keeps the name and
          // namespace the caller chose, whichever concrete writer ends up producing it.
          Write139_UVD_Command_CellTemperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
          // Some writers have generic names such as Write148_Item. The type in the cast, not the
          // method name, shows which class a branch handles; here it is
          // UVD_DetB_Command_CellTemperature.
          Write148_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
          // Write140_Item takes the DetA cell temperature command. To find an Item writer when
          // changing a type, search for it through the type tested just above its call.
          Write140_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
          // Each type is tested by exact equality and appears in a single branch. The order of the
          // branches therefore changes only how many comparisons run before a match, not which
          // writer is chosen.
          Write137_UVD_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
          // The DetB wavelength 2 form goes to Write141 and the DetA form to Write138. Each has a
          // writer separate from Write137_UVD_Command_Wavelength2 above.
          Write141_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
          // A new UVD detector command class needs a branch like this one to be written. Until it
          // has one, objects of that class fall through to the throw at the end of the chain.
          Write138_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
          // Dispatch cost grows with position. An object whose type is checked late, such as
          // FLD_DetA_Command_ExcitationWavelength1, is compared against every earlier type before
          // it matches.
          Write133_UVD_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
          Write149_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
          // The DetA waste command goes to Write134_UVD_DetA_Command_Waste, which is separate from
          // the DetB writer Write149 in the branch just before.
          Write134_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
          // The Mark branches list DetA before DetB, the reverse of the Waste branches above. That
          // order has no effect on which writer runs for a given object.
          Write131_UVD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
          Write145_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
          Write132_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
          // Write129_UVD_Command_Lamp is called only for an object that is exactly a
          // UVD_Command_Lamp. The DetB and DetA lamp classes each get their own writer in the next
          // two branches.
          Write129_UVD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
          Write147_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
          Write130_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
          // The response command and its DetB and DetA forms map to Write127, Write146 and
          // Write128 respectively. Once one of them has run, the return stops the call.
          Write127_UVD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
          Write146_UVD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
          Write128_UVD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
          // Write124_Item writes the plain recorder output range command. Write150_Item and
          // Write125_Item, in the next two branches, take the DetB and DetA forms.
          Write124_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
          Write150_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
          Write125_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
          // After this call the method returns, so the writer for UVD_Command_PolarityType alone
          // decides what the element contains. Nothing from the bottom of this method is added to
          // it.
          Write122_UVD_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
          Write126_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
          Write123_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
          // Wavelength1 and Wavelength2 are different classes with different writers, Write120
          // here and Write137 earlier. An object of one is therefore never written by the other's
          // method.
          Write120_UVD_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
          Write136_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
          Write121_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
          // SPD_Plot closes the UVD group. The Syscon, Autosampler, Oven, Pump, Subcon and FLD
          // commands follow, each again matched by exact type.
          Write118_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
          Write135_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
          Write119_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
          // Syscon_Command has a branch of its own, separate from its Stop, Purge, Start, Power
          // and Event forms. An object that is exactly a Syscon_Command is written by
          // Write117_Syscon_Command, not as the bare CommandBase element.
          Write117_Syscon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
          // The Syscon forms have no DetA, DetB or lettered variants, so each has one branch and
          // one writer.
          Write116_Syscon_Command_Stop(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
          Write115_Syscon_Command_Purge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
          Write114_Syscon_Command_Start(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
          Write113_Syscon_Command_Power(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
          Write112_Syscon_Command_Event(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
          // Autosampler_Command is matched only when it is the object's exact class. Its Inject,
          // Spurge and Rinse forms are matched in the branches that follow.
          Write111_Autosampler_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
          Write110_Autosampler_Command_Inject(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
          Write109_Autosampler_Command_Spurge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
          Write108_Autosampler_Command_Rinse(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
          // The oven commands start here. Oven_Command comes first. Then each operation has an
          // unlettered form and forms lettered A to D, with the letters in no fixed order.
          Write107_Oven_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
          Write92_Oven_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
          Write104_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
          Write102_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
          Write98_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
          // Trace: an OvenC_Command_LinearTemp with needType false fails every earlier test,
          // including those for Oven_Command_LinearTemp and its A, B and D forms just above. It
          // matches here and is written by Write93_OvenC_Command_LinearTemp with needType true.
          Write93_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
          // ValveR and ValveL position commands are distinct classes with separate writers:
          // Write89 here and Write82 further down. Their lettered forms each have a writer of
          // their own as well.
          Write89_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
          Write101_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
          Write96_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
          Write91_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
          Write90_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
          // Oven_Command_Off and each of its lettered forms map to exactly one writer. A lettered
          // Off object is never handed to Write86_Oven_Command_Off.
          Write86_Oven_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
          Write106_OvenA_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
          Write99_OvenD_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
          Write94_OvenC_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
          Write87_OvenB_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
          // Oven_Command_Temperature goes to Write84. The C, D, A and B temperature forms that
          // follow go to Write105, Write97, Write88 and Write85.
          Write84_Oven_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
          Write105_OvenC_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
          Write97_OvenD_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
          Write88_OvenA_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
          Write85_OvenB_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
          // The plain ValveL position command is written by Write82_Oven_Command_ValveL_Position.
          // Its lettered forms follow, in the order A, D, C, B.
          Write82_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
          Write103_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
          Write100_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
          Write95_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
          Write83_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)) {
          // Pump_Command has its own writer. The plain Pump_Command_SolenoidValve and the solenoid
          // valve classes lettered A to D follow, each sent to a separate writer.
          Write81_Pump_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
          Write76_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
          Write80_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
          Write79_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
          Write78_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
          Write77_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)) {
          // Subcon commands come in unlettered and A forms, and the valve position commands also
          // have a B form. DegassingUnitMode and SolenoidValve_Position have only unlettered and A
          // forms here.
          Write75_Subcon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
          Write71_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
          Write72_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
          Write69_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
          Write70_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
          Write65_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
          // SubconB_Command_ValveA_Position goes to Write73_Item, while
          // SubconA_Command_ValveA_Position, checked next, goes to Write66_Item. The Item names do
          // not say which is which, so the cast type is the only guide.
          Write73_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
          Write66_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
          Write63_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
          Write74_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
          Write64_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
          Write61_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
          Write68_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
          Write62_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
          Write59_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
          Write67_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
          Write60_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)) {
          // FLD_Command is matched here only as an exact class. Each FLD setting below is its own
          // class, with plain, DetA and DetB forms, like the UVD group above.
          Write58_FLD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)) {
          // Trace: a FLD_DetA_Command_RF_Plot fails this test and the DetB test after it, then
          // matches two branches further on and goes to Write39_FLD_DetA_Command_RF_Plot.
          Write38_FLD_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
          Write56_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
          Write39_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
          // Analog output 2 and analog output 1 ranges are separate classes. The plain form of
          // each has a named writer (Write36, Write34), while its DetB and DetA forms go to Item
          // writers.
          Write36_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
          Write55_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
          Write37_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
          Write34_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
          Write54_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
          Write35_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
          Write32_FLD_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
          Write52_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
          Write33_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
          // The temperature control command and its DetB and DetA forms go to Write30_Item,
          // Write51_Item and Write31_Item. Only the cast type identifies each one.
          Write30_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
          Write51_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
          Write31_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
          Write28_FLD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
          Write50_FLD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
          Write29_FLD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
          Write26_FLD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
          Write49_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
          Write27_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
          // The emission and excitation wavelength commands numbered 1 to 4 are separate classes,
          // each with plain, DetB and DetA forms. A wavelength 3 object is never written by a
          // wavelength 4 writer.
          Write24_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
          Write48_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
          Write25_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
          Write22_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
          Write47_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
          Write23_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
          Write20_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
          Write46_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
          Write21_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
          Write18_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
          Write45_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
          Write19_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
          Write16_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
          Write44_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
          Write17_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
          Write14_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
          Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
          Write15_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
          Write12_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
          Write42_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
          Write13_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
          // FLD_Command_Mark goes to Write10. In the next two branches its DetA form goes to
          // Write40 and its DetB form to Write11.
          Write10_FLD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
          Write40_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
          Write11_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
          // The zero commands map to Write8 for the plain form, Write57 for DetB and Write9 for
          // DetA.
          Write8_FLD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
          Write57_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
          Write9_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
          // The sensitivity commands map to Write6, Write53 and Write7 for the plain, DetB and
          // DetA forms.
          Write6_FLD_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
          Write53_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
          Write7_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
          // The excitation wavelength 1 commands come last. Objects of these types go through the
          // full length of the chain before they match.
          Write4_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
          Write41_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
          return;
        }
        else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
          // This is the last type the chain knows. Any other runtime type that gets this far goes
          // to the else below, including a class derived from one of the listed types.
          Write5_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
          return;
        }
        else {
          // CreateUnknownTypeException builds an exception for o, and that exception is thrown
          // rather than anything being written. The caller sees the failure and no element is
          // started. Example: a subclass of FLD_Command_Gain with no branch of its own lands here,
          // even though FLD_Command_Gain itself is listed.
          throw CreateUnknownTypeException(o);
        }
      }
      // Two cases reach this line: an object that is exactly CommandBase with needType false, or
      // any non-null object with needType true. The same o is handed to WriteEndElement below, so
      // the start and the end are paired for one object. The false and null arguments ask for no
      // forced prefix and no extra namespace set.
      WriteStartElement(n, ns, o, false, null);
      // xsi:type is an attribute, so it has to be written while the start tag is still open,
      // before any content or the end element. It always names CommandBase, never the object's
      // runtime type.
      if (needType) WriteXsiType(@"CommandBase", @"");
      // Nothing is written between start and end, so the element is empty apart from the optional
      // xsi:type. The object passed here must be the same one given to WriteStartElement above.
      WriteEndElement(o);
    }
  }
}
