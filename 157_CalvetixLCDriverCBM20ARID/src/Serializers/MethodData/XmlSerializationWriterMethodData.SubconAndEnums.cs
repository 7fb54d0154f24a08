/*
 * Serializes subcontroller time-program commands and several method-data enums to XML text. The
 * command writer checks an object's exact runtime type and passes it to the writer for that
 * subclass, with true for needType. The enum writers turn each known member into fixed name text
 * and throw on any other value. None of these members keep state of their own; null tags and
 * exceptions come from the XmlSerializationWriter base class.
 */
using static Calvetix.LCDriver.CBM20A.RID.MethodData;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {
    /// <summary>
    /// n and ns are the element name and namespace. o may be the base command type or one of the
    /// listed Subcon, SubconA or SubconB valve, solenoid-valve or degassing-unit subclasses.
    /// </summary>
    private void Write208_Subcon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
        // A null command becomes an xsi:nil element only when isNullable is true. Otherwise
        // nothing is written and the method returns.
        if ((object)o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
        // Type dispatch happens only when needType is false. With needType true, control skips the
        // whole block and the method ends without writing anything further.
        if (!needType) {
            // The checks use == on System.Type, so they match exact types only. An instance of a
            // class derived from any listed type matches no branch and reaches the throw.
            System.Type t = o.GetType();
            // An object whose exact type is the base Subcon_Command matches this empty branch. It
            // leaves the if-chain without dispatching and without throwing.
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) { }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) { Write202_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) { Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) { Write200_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) { Write201_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) { Write198_Subcon_Command_ValveD_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) { Write207_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) { Write199_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) { Write196_Subcon_Command_ValveC_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) { Write206_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) { Write197_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) { Write194_Subcon_Command_ValveB_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) { Write205_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) { Write195_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) { Write192_Subcon_Command_ValveA_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) { Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true); return; }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) { Write193_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true); return; }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Maps a recycle mode to the text written in the XML. The literals are fixed text, so renaming
    /// an enum member leaves the written XML unchanged. Adding a member needs a new case here, or
    /// serializing it throws.
    /// </summary>
    private string Write5_EnumRecycleMode(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode v) {
        string s = null;
        switch (v) {
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.Recycle: s = @"Recycle"; break;
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.Drain: s = @"Drain"; break;
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.RecycleDrain: s = @"RecycleDrain"; break;
        // Values outside the three named members, such as (EnumRecycleMode)9, land here. The value
        // is widened to Int64 and formatted with the invariant culture, so the exception reports
        // "9" together with the enum's full type name, whatever the current culture is.
        default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode");
        }
        return s;
    }

    /// <summary>
    /// Maps a polarity to its XML text. Only Reversed and Positive are accepted, and any other
    /// numeric value throws in the default case.
    /// </summary>
    private string Write4_EnumPolarity(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity v) {
        string s = null;
        switch (v) {
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Reversed: s = @"Reversed"; break;
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Positive: s = @"Positive"; break;
        // Reports the bad polarity value as an invariant-culture integer together with the enum's
        // full name.
        default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity");
        }
        return s;
    }

    /// <summary>
    /// Maps a mode to its XML text. Analytical, Preparative and LargeScale are the only values
    /// written, and any other value throws.
    /// </summary>
    private string Write3_EnumMode(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode v) {
        string s = null;
        switch (v) {
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.Analytical: s = @"Analytical"; break;
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.Preparative: s = @"Preparative"; break;
        case Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.LargeScale: s = @"LargeScale"; break;
        // Reports an unnamed mode value in the same invariant-culture Int64 form as the other enum
        // writers.
        default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode");
        }
        return s;
    }

    /// <summary>
    /// Maps the RID type from the common data namespace. Unknown is a named member here, so it is
    /// written as the text "Unknown" rather than rejected.
    /// </summary>
    private string Write2_EnumRidType(Calvetix.LCDriver.CommonData.EnumRidType v) {
        string s = null;
        switch (v) {
        case Calvetix.LCDriver.CommonData.EnumRidType.Unknown: s = @"Unknown"; break;
        case Calvetix.LCDriver.CommonData.EnumRidType.RID20A: s = @"RID20A"; break;
        case Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410: s = @"RID20A_410"; break;
        // Only values that match none of the three named members reach this exception.
        default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumRidType");
        }
        return s;
    }

    /// <summary>
    /// Maps a component ID to its XML text, one case per named member. SUBCON and SUBCONB produce
    /// different strings, so the two subcontroller IDs stay distinct in the output.
    /// </summary>
    private string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
        string s = null;
        switch (v) {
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
        // Any value without a case, including a member added to EnumComponentID later, throws here
        // instead of producing empty text.
        default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
        }
        // s is always set by a case when control gets here, because the default case throws.
        return s;
    }

    /// <summary>
    /// Overrides the base class's abstract callback hook with an empty body, so this writer
    /// registers no callbacks.
    /// </summary>
    protected override void InitCallbacks() {
    }
}
}
