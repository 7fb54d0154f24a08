/*
 * Writes any time-program command object held as a CommandBase to XML, choosing the element writer
 * that matches the object's exact runtime class. Write153_CommandBase handles a null object first.
 * Then, unless the caller has already asked for a type attribute, it compares the runtime type
 * against a fixed chain of command classes and hands the object to that class's own numbered
 * writer, always passing true for needType. Only an object whose class is exactly CommandBase, or
 * any object when needType is already true, is written by this method itself, and then as an
 * element with no content of its own. All output goes through the XmlSerializationWriter base
 * class, so this method and the writers it calls share the one underlying writer and must leave
 * each element properly opened and closed for the next call.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// MethodDataのコマンドシリアライザクラス
    /// </summary>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        #region メソッド
        /// <summary>
        /// Writes o as element n in namespace ns. isNullable decides what a null object produces.
        /// needType decides whether the runtime type is resolved here or the element is written
        /// straight away with an xsi:type attribute. The method returns nothing: every object is
        /// either written here, written by exactly one delegated writer, or rejected by an
        /// exception.
        /// </summary>
        private void Write153_CommandBase(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType)
        {
            // Casting to object forces a reference comparison, so an overloaded == operator on
            // CommandBase cannot change the null test. With isNullable true a null becomes an
            // element marked xsi:nil. With isNullable false nothing is written and the output
            // simply has no element for this value. Either way the method returns before the type
            // checks, so a null never reaches CreateUnknownTypeException.
            if ((object)o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            // With needType false, the runtime class picks the writer. Example: o is an
            // OvenB_Command_Off and needType is false. The chain reaches the OvenB_Command_Off
            // test, calls Write88_OvenB_Command_Off with needType true, and returns, so none of
            // the code after the chain runs. With needType true this whole block is skipped,
            // whatever the runtime class is.
            if (!needType)
            {
                // GetType gives the exact runtime class, and every test below uses == on Type
                // values rather than is. A class therefore matches only its own branch. An object
                // of a class derived from, say, Pump_Command that has no branch of its own is not
                // sent to the Pump_Command writer; it reaches the final else and throws. Because
                // the matches are exact and no type appears twice, the order of the branches only
                // changes how many comparisons run, not which writer is picked.
                System.Type t = o.GetType();
                // An object whose class is exactly CommandBase matches this empty branch and
                // leaves the chain without returning. It is then written by the element code at
                // the end of the method without an xsi:type attribute, since needType is false on
                // this path.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase))
                {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))
                {
                    // Each delegating branch passes n, ns and isNullable through unchanged, so the
                    // element for the subclass keeps the name and namespace the caller chose. It
                    // passes true for needType, the flag that makes this method emit xsi:type. The
                    // cast cannot fail, because t was just found equal to the target type. The
                    // writer numbers do not follow the order of the chain; each branch is tied to
                    // its writer only through the type in the cast.
                    Write152_UVD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
                    // Each branch must return right after delegating. Without the return, control
                    // would leave the if chain and reach WriteStartElement below, and a second,
                    // empty CommandBase element would follow the one the subclass writer produced.
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))
                {
                    // Most of the UVD block comes in threes: a UVD_Command_ class plus a UVD_DetA_
                    // and a UVD_DetB_ class for the same setting. The three are distinct exact
                    // types here. A DetA object is never written by the plain writer or the DetB
                    // writer, or the other way round, even if one of these classes inherits from
                    // another.
                    Write143_UVD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))
                {
                    Write145_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))
                {
                    Write144_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))
                {
                    // The order inside a triplet is not fixed: for CellTemperature the plain class
                    // is tested first and DetB before DetA, while for Zero, Mark and PolarityType
                    // DetA comes before DetB. With exact matching this order never decides the
                    // outcome, so a new variant can be added at any point in its group.
                    Write140_UVD_Command_CellTemperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))
                {
                    // Some branches call writers whose names end in _Item instead of the class
                    // name, as here for UVD_DetB_Command_CellTemperature. For these only the cast
                    // shows which class the writer handles, so when such a branch is edited the
                    // type test, the cast and the called writer must be changed together.
                    Write149_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))
                {
                    Write141_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))
                {
                    Write138_UVD_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))
                {
                    Write142_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))
                {
                    Write139_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))
                {
                    Write134_UVD_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))
                {
                    Write150_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))
                {
                    Write135_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))
                {
                    Write132_UVD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))
                {
                    Write146_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))
                {
                    Write133_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))
                {
                    Write130_UVD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))
                {
                    Write148_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))
                {
                    Write131_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))
                {
                    Write128_UVD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))
                {
                    Write147_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))
                {
                    Write129_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))
                {
                    // All three RecorderOutputRange classes go to _Item writers: Write125_Item,
                    // Write151_Item and Write126_Item. The writer names give no hint which one is
                    // for DetA and which for DetB, so the pairing rests entirely on the type test
                    // and cast in each branch.
                    Write125_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))
                {
                    Write151_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))
                {
                    Write126_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))
                {
                    Write123_UVD_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))
                {
                    Write127_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))
                {
                    Write124_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))
                {
                    Write121_UVD_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))
                {
                    Write137_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))
                {
                    Write122_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))
                {
                    Write119_UVD_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))
                {
                    Write136_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))
                {
                    Write120_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command))
                {
                    // The Syscon block starts with an exact test for Syscon_Command itself, which
                    // has its own writer, Write118_Syscon_Command. The classes named
                    // Syscon_Command_Stop, Purge, Start, Power and Event each need a separate
                    // branch. A Syscon_Command_Stop object is not matched by the Syscon_Command
                    // test, because the comparison is exact.
                    Write118_Syscon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))
                {
                    Write117_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))
                {
                    Write116_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))
                {
                    Write115_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))
                {
                    Write114_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))
                {
                    Write113_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command))
                {
                    // Autosampler_Command, Autosampler_Command_Inject, Autosampler_Command_Spurge
                    // and Autosampler_Command_Rinse are matched one to one with their own writers.
                    // Unlike the UVD and FLD groups, none of them has lettered or DetA and DetB
                    // forms in this chain.
                    Write112_Autosampler_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))
                {
                    Write111_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))
                {
                    Write110_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))
                {
                    Write109_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command))
                {
                    // Oven_Command is matched only when the object is exactly that class. The
                    // Oven_Command_ classes, and the OvenA_ to OvenD_ classes that follow, each
                    // need their own branch. An object of one of these classes that reached the
                    // Oven_Command writer instead would be written without its more specific data,
                    // and exact matching prevents that.
                    Write108_Oven_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))
                {
                    // Each oven setting in this block appears in five forms: the plain
                    // Oven_Command_ class and the OvenA_, OvenB_, OvenC_ and OvenD_ classes. For
                    // LinearTemp they are tested in the order plain, A, B, D, C. As elsewhere, the
                    // order only affects how many comparisons run before a match.
                    Write93_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))
                {
                    Write105_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))
                {
                    Write103_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))
                {
                    Write99_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))
                {
                    Write94_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))
                {
                    // The ValveR_Position group tests the plain class, then D, C, A and B. Each
                    // form has its own writer, Write90 down to Write91. A change to one oven
                    // unit's writer therefore touches only the one branch that names that unit's
                    // class.
                    Write90_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))
                {
                    Write102_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))
                {
                    Write97_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))
                {
                    Write92_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))
                {
                    Write91_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))
                {
                    // The Off group follows the same five-way pattern as LinearTemp and
                    // ValveR_Position, in the order plain, A, D, C, B. Each form returns after its
                    // writer, so at most one element is written per call.
                    Write87_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))
                {
                    Write107_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))
                {
                    Write100_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))
                {
                    Write95_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))
                {
                    Write88_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))
                {
                    // Temperature is matched in the order plain, C, D, A, B. Together with
                    // LinearTemp, ValveR_Position, Off and ValveL_Position this gives five oven
                    // settings, each with five exact types to match.
                    Write85_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))
                {
                    Write106_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))
                {
                    Write98_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))
                {
                    Write89_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))
                {
                    Write86_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))
                {
                    // ValveL_Position is the last oven group, in the order plain, A, D, C, B.
                    // After it the chain moves on to pump classes, so an oven class missing from
                    // these five groups, and from the exact Oven_Command test, ends in
                    // CreateUnknownTypeException.
                    Write83_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))
                {
                    Write104_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))
                {
                    Write101_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))
                {
                    Write96_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))
                {
                    Write84_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command))
                {
                    // Pump_Command is matched exactly and sent to Write82_Pump_Command. A class
                    // built on Pump_Command is not covered by this branch unless it has its own
                    // test below.
                    Write82_Pump_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve))
                {
                    // The solenoid valve classes are the plain Pump_Command_SolenoidValve followed
                    // by the A, C, B and D forms. Each of the five goes to a separate writer,
                    // Write77 to Write81. These names carry the letter after SolenoidValve, not in
                    // a prefix as in the oven group.
                    Write77_Pump_Command_SolenoidValve(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA))
                {
                    Write81_Pump_Command_SolenoidValveA(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC))
                {
                    Write80_Pump_Command_SolenoidValveC(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB))
                {
                    Write79_Pump_Command_SolenoidValveB(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD))
                {
                    Write78_Pump_Command_SolenoidValveD(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command))
                {
                    // Subcon_Command, like the other group base classes, has a branch of its own.
                    // An object of exactly this class is written by Write76_Subcon_Command, not by
                    // the CommandBase code at the end of this method.
                    Write76_Subcon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode))
                {
                    // For DegassingUnitMode and SolenoidValve_Position the chain matches only the
                    // plain Subcon_Command_ class and the SubconA_ class, all through _Item
                    // writers: Write72 and Write73 here, then Write70 and Write71. Any other
                    // runtime class with a similar name falls through to the final else.
                    Write72_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode))
                {
                    Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position))
                {
                    Write70_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position))
                {
                    Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position))
                {
                    // Each Subcon valve position, for ValveA, ValveB, ValveD and ValveC, is
                    // matched as a plain class with a named writer plus a SubconA_ and a SubconB_
                    // class with _Item writers. For ValveA, SubconB is tested before SubconA; for
                    // ValveB, ValveD and ValveC, SubconA comes first.
                    Write66_Subcon_Command_ValveA_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position))
                {
                    Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position))
                {
                    Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position))
                {
                    Write64_Subcon_Command_ValveB_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position))
                {
                    Write75_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position))
                {
                    Write65_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position))
                {
                    Write62_Subcon_Command_ValveD_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position))
                {
                    Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))
                {
                    Write63_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))
                {
                    Write60_Subcon_Command_ValveC_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))
                {
                    Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))
                {
                    Write61_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))
                {
                    // FLD_Command is matched exactly and written by Write59_FLD_Command. The FLD
                    // block that follows is the longest in the chain. Almost every FLD setting
                    // appears as a plain FLD_Command_ class plus FLD_DetA_ and FLD_DetB_ classes,
                    // matched on their own just like the UVD triplets.
                    Write59_FLD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))
                {
                    // RF_Plot opens the FLD triplets in the order plain, DetB, DetA. The plain
                    // class and both Det forms have writers named after them, unlike the
                    // AnalogOutput range classes that follow.
                    Write39_FLD_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))
                {
                    Write57_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))
                {
                    Write40_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))
                {
                    Write37_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))
                {
                    // For AnalogOutput2Range and AnalogOutput1Range only the plain class has a
                    // writer named after it. The DetB and DetA forms go to _Item writers: Write56
                    // and Write38 for range 2, Write55 and Write36 for range 1. Any rename must
                    // keep each cast type matched to the right writer.
                    Write56_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))
                {
                    Write38_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))
                {
                    Write35_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))
                {
                    Write55_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))
                {
                    Write36_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))
                {
                    Write33_FLD_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))
                {
                    Write53_FLD_DetB_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))
                {
                    Write34_FLD_DetA_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))
                {
                    // UseTemperatureControl uses _Item writers for all three forms: Write31,
                    // Write52 and Write32. Gain and Response around it use writers named after
                    // their classes, so the naming of the called writer is no guide to which group
                    // a branch belongs to.
                    Write31_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))
                {
                    Write52_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))
                {
                    Write32_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))
                {
                    Write29_FLD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))
                {
                    Write51_FLD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))
                {
                    Write30_FLD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))
                {
                    Write27_FLD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))
                {
                    Write50_FLD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))
                {
                    Write28_FLD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))
                {
                    // The wavelength classes are tested from 4 down to 2, each number as an
                    // Emission triplet followed by an Excitation triplet, all with _Item writers.
                    // Emission wavelength 1 follows after them, while Excitation wavelength 1 is
                    // placed at the very end of the chain. Because matching is exact, this split
                    // has no effect on which writer runs.
                    Write25_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))
                {
                    Write49_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))
                {
                    Write26_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))
                {
                    Write23_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))
                {
                    Write48_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))
                {
                    Write24_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))
                {
                    Write21_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))
                {
                    Write47_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))
                {
                    Write22_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))
                {
                    Write19_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                {
                    Write46_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                {
                    Write20_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))
                {
                    Write17_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                {
                    Write45_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                {
                    Write18_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))
                {
                    Write15_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                {
                    Write44_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                {
                    Write16_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))
                {
                    Write13_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                {
                    Write43_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                {
                    Write14_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))
                {
                    // In the Mark triplet DetA is tested before DetB, the reverse of most FLD
                    // triplets. This causes no difference in output, since each object matches
                    // exactly one of the three tests.
                    Write11_FLD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))
                {
                    Write41_FLD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))
                {
                    Write12_FLD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))
                {
                    Write9_FLD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))
                {
                    Write58_FLD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))
                {
                    Write10_FLD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))
                {
                    Write7_FLD_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))
                {
                    Write54_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))
                {
                    Write8_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))
                {
                    // FLD_Command_ExcitationWavelength1 and its DetB and DetA forms are the last
                    // classes in the chain. They are separated from the other wavelength classes
                    // by Mark, Zero and Sensitivity, but are matched the same way.
                    Write5_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                {
                    Write42_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                {
                    // This is the last delegating branch. An object of any class not tested above,
                    // other than CommandBase itself, now goes straight to the else below instead
                    // of being written.
                    Write6_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else
                {
                    // Reached only when needType is false and t matches neither CommandBase nor
                    // any listed class. No start element has been opened in this call before this
                    // point, so nothing is written for o. The base class builds the exception from
                    // o, and it propagates to the caller.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Reached in two cases: o is exactly CommandBase and needType is false, or needType is
            // true and o has any runtime class. In the second case the type chain is skipped, so
            // for example a UVD_Command_Lamp passed with needType true is written here as an
            // element typed CommandBase, without its own data. The element takes the caller's name
            // n and namespace ns, with false and null passed for the base class's prefix and extra
            // namespace arguments.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute is written only when needType is true. It names CommandBase
            // and passes the empty literal rather than ns as the type's namespace. It must come
            // after WriteStartElement and before any content, because an attribute belongs to the
            // start tag just opened.
            if (needType) WriteXsiType("CommandBase", "");
            // Nothing from CommandBase's own members is written between the start and end calls,
            // so this element never has content apart from the optional xsi:type. The same o is
            // given to WriteEndElement as to WriteStartElement, so the base class sees a matching
            // pair. Any content added later has to go between these two calls.
            WriteEndElement(o);
        }
        #endregion
    }
}
