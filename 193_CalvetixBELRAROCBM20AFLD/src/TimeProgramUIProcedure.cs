/*
 * Builds time-program command objects for two detector modules, FLD_A and FLD_B, as overrides of
 * TimeProgramUIProcedureBase. CreateTimeProgramCommand takes an untyped module, command and value
 * and routes by module to one of two parallel factories, CreateCommand_DetA or CreateCommand_DetB.
 * Each factory maps an EnumFLDCommand to a fresh TimeProgramData command object and copies the
 * value into it, first turning numeric strings into ints. GetModuleType turns a module ID and port
 * into the EnumModule that picks the factory. CreateCommnadInfoarmation wraps a resource object in
 * command information, and GetInitialValue reads defaults from an inherited command map.
 */
using System;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using TimeProgramData = Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// Class for fluorescence detector time program
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>
        /// Procedure class for module
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            // A new instance targets detector A until Module is changed elsewhere.
            this.Module = TimeProgramConstant.EnumModule.FLD_A;
        }

        /// <summary>
        /// Create a new instance of time program command class
        /// </summary>
        /// <param name="module">Module</param>
        /// <param name="command">Command type</param>
        /// <param name="value">Command value</param>
        /// <returns>time program command class</returns>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            CommandBase ret = null;
            // A module argument that is not an EnumModule leaves mod at the enum's zero value, so
            // the branch it takes depends on which member, if any, has value 0.
            TimeProgramConstant.EnumModule mod = default(TimeProgramConstant.EnumModule);

            if (module is TimeProgramConstant.EnumModule)
            {
                mod = (TimeProgramConstant.EnumModule)module;
            }

            // Only the two detector modules are handled; every other EnumModule value reaches the
            // default case.
            switch (mod)
            {
                case TimeProgramConstant.EnumModule.FLD_A:
                    // The command and value are passed on untouched; the detector A factory does
                    // its own type checks.
                    ret = this.CreateCommand_DetA(command, value);
                    break;

                case TimeProgramConstant.EnumModule.FLD_B:
                    // Same as detector A, but builds the FLD_DetB family of command classes.
                    ret = this.CreateCommand_DetB(command, value);
                    break;

                // ret stays null, so callers receive null for modules this class does not handle.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Create a new instance of time program command class of DetA
        /// </summary>
        /// <param name="command">Command type</param>
        /// <param name="value">Command value</param>
        /// <returns>time program command class</returns>
        private CommandBase CreateCommand_DetA(object command, object value)
        {
            // Stays null only when no case matches; every matched case returns an object even if
            // the value could not be applied.
            CommandBase ret = null;
            TimeProgramConstant.EnumFLDCommand fldCommand = TimeProgramConstant.EnumFLDCommand.Unknown;

            // A command of any other type leaves fldCommand as Unknown, which falls to the default case and
            // yields null.
            if (command is TimeProgramConstant.EnumFLDCommand)
            {
                fldCommand = (TimeProgramConstant.EnumFLDCommand)command;
            }

            // Commands group into three kinds: those that take an int value (with string
            // conversion), Response (int only), and RF_Plot, Zero and Mark, which ignore the
            // value.
            switch (fldCommand)
            {
                case TimeProgramConstant.EnumFLDCommand.ExWavelength:
                    TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 ew1 = new TimeProgramData.FLD_DetA_Command_ExcitationWavelength1();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        // int.TryParse uses the current culture and allows surrounding white space
                        // and a sign, so " 350 " becomes 350 and "-5" becomes -5; "350.5", "abc",
                        // an empty string or an out-of-range number leave value as a string and
                        // the next check fails.
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        // No range check happens here; any int, including 0 or a negative number,
                        // is copied as is.
                        ew1.Wavelength = (int)value;
                    }
                    // Returned even when no wavelength was set, so a bad value gives a command
                    // with its initial values rather than null.
                    ret = ew1;
                    break;

                case TimeProgramConstant.EnumFLDCommand.EmWavelength:
                    // Same conversion as the excitation case, but the value lands on the emission
                    // command class.
                    TimeProgramData.FLD_DetA_Command_EmissionWavelength1 emw1 = new TimeProgramData.FLD_DetA_Command_EmissionWavelength1();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw1.Wavelength = (int)value;
                    }
                    ret = emw1;
                    break;

                // The 2Ch, 3Ch and 4Ch commands map to the ExcitationWavelength2, 3 and 4 classes;
                // each case repeats the same string-to-int then int-only steps.
                case TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
                    TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 ew2 = new TimeProgramData.FLD_DetA_Command_ExcitationWavelength2();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew2.Wavelength = (int)value;
                    }
                    ret = ew2;
                    break;

                // Emission wavelength for the second channel; an unparsable string leaves its
                // Wavelength unset, as in the other cases.
                case TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
                    TimeProgramData.FLD_DetA_Command_EmissionWavelength2 emw2 = new TimeProgramData.FLD_DetA_Command_EmissionWavelength2();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw2.Wavelength = (int)value;
                    }
                    ret = emw2;
                    break;

                // Third-channel excitation wavelength, built the same way as the first and second
                // channels.
                case TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
                    TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 ew3 = new TimeProgramData.FLD_DetA_Command_ExcitationWavelength3();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew3.Wavelength = (int)value;
                    }
                    ret = ew3;
                    break;

                // Third-channel emission wavelength; the value is copied without range checks.
                case TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
                    TimeProgramData.FLD_DetA_Command_EmissionWavelength3 emw3 = new TimeProgramData.FLD_DetA_Command_EmissionWavelength3();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw3.Wavelength = (int)value;
                    }
                    ret = emw3;
                    break;

                // Fourth-channel excitation wavelength, the last of the channel-numbered
                // wavelength cases.
                case TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
                    TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 ew4 = new TimeProgramData.FLD_DetA_Command_ExcitationWavelength4();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew4.Wavelength = (int)value;
                    }
                    ret = ew4;
                    break;

                // Fourth-channel emission wavelength; it follows the same parse-then-assign order.
                case TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
                    TimeProgramData.FLD_DetA_Command_EmissionWavelength4 emw4 = new TimeProgramData.FLD_DetA_Command_EmissionWavelength4();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw4.Wavelength = (int)value;
                    }
                    ret = emw4;
                    break;

                // The lamp value is stored as an int, so a string such as "1" is parsed before it
                // is assigned to XeLamp.
                case TimeProgramConstant.EnumFLDCommand.XeLamp:
                    TimeProgramData.FLD_DetA_Command_Lamp lamp = new TimeProgramData.FLD_DetA_Command_Lamp();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        lamp.XeLamp = (int)value;
                    }
                    ret = lamp;
                    break;

                // Unlike its neighbours, this case has no string conversion: a string such as "3"
                // does not pass the int test and leaves Response unset.
                case TimeProgramConstant.EnumFLDCommand.Response:
                    TimeProgramData.FLD_DetA_Command_Response res = new TimeProgramData.FLD_DetA_Command_Response();
                    // Set parameter.
                    if (value is int)
                    {
                        // Only a boxed int reaches this assignment; the value is copied without a
                        // range check.
                        res.Response = (int)value;
                    }
                    ret = res;
                    break;

                // The integer value becomes a flag on the temperature-control command.
                case TimeProgramConstant.EnumFLDCommand.CellTemp:
                    TimeProgramData.FLD_DetA_Command_UseTemperatureControl tc = new TimeProgramData.FLD_DetA_Command_UseTemperatureControl();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        // Only exactly 1 gives true; 0, 2 or -1 all give false, and a string "1"
                        // gives true once parsed above.
                        tc.Temperature = ((int)value == 1) ?
                            true : false;
                    }
                    ret = tc;
                    break;

                // Gain is parsed and copied with no range check, like the wavelength cases.
                case TimeProgramConstant.EnumFLDCommand.Gain:
                    TimeProgramData.FLD_DetA_Command_Gain gain = new TimeProgramData.FLD_DetA_Command_Gain();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        gain.Gain = (int)value;
                    }
                    ret = gain;
                    break;

                // Sensitivity follows the same parse-then-assign steps, so "10" and 10 give the
                // same command.
                case TimeProgramConstant.EnumFLDCommand.Sensitivity:
                    TimeProgramData.FLD_DetA_Command_Sensitivity sens = new TimeProgramData.FLD_DetA_Command_Sensitivity();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        sens.Sensitivity = (int)value;
                    }
                    ret = sens;
                    break;

                // RecorderRange maps to the first analog output range class.
                case TimeProgramConstant.EnumFLDCommand.RecorderRange:
                    TimeProgramData.FLD_DetA_Command_AnalogOutput1Range ao1 = new TimeProgramData.FLD_DetA_Command_AnalogOutput1Range();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ao1.RecorderRange = (int)value;
                    }
                    ret = ao1;
                    break;

                // RecorderRange2Ch maps to the second analog output range class, not the first.
                case TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch:
                    TimeProgramData.FLD_DetA_Command_AnalogOutput2Range ao2 = new TimeProgramData.FLD_DetA_Command_AnalogOutput2Range();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ao2.RecorderRange = (int)value;
                    }
                    ret = ao2;
                    break;

                // RF_Plot, Zero and Mark take no parameter, so value is ignored and any value,
                // even null, yields the same object.
                case TimeProgramConstant.EnumFLDCommand.RF_Plot:
                    TimeProgramData.FLD_DetA_Command_RF_Plot rf = new TimeProgramData.FLD_DetA_Command_RF_Plot();
                    ret = rf;
                    break;

                case TimeProgramConstant.EnumFLDCommand.Zero:
                    TimeProgramData.FLD_DetA_Command_Zero zero = new TimeProgramData.FLD_DetA_Command_Zero();
                    ret = zero;
                    break;

                case TimeProgramConstant.EnumFLDCommand.Mark:
                    TimeProgramData.FLD_DetA_Command_Mark mark = new TimeProgramData.FLD_DetA_Command_Mark();
                    ret = mark;
                    break;

                // Unknown, and any EnumFLDCommand member not listed above, returns null.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Create a new instance of time program command class of DetB
        /// </summary>
        /// <param name="command">Command type</param>
        /// <param name="value">Command value</param>
        /// <returns>time program command class</returns>
        private CommandBase CreateCommand_DetB(object command, object value)
        {
            CommandBase ret = null;
            TimeProgramConstant.EnumFLDCommand fldCommand = TimeProgramConstant.EnumFLDCommand.Unknown;

            // A command of any other type leaves fldCommand as Unknown and the method returns null.
            if (command is TimeProgramConstant.EnumFLDCommand)
            {
                fldCommand = (TimeProgramConstant.EnumFLDCommand)command;
            }

            // The same three kinds of command apply as for detector A: int-valued with string
            // parsing, Response without parsing, and the value-less RF_Plot, Zero and Mark.
            switch (fldCommand)
            {
                case TimeProgramConstant.EnumFLDCommand.ExWavelength:
                    TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 ew1 = new TimeProgramData.FLD_DetB_Command_ExcitationWavelength1();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        // As for detector A, "350" becomes 350, while a non-numeric or empty
                        // string stays a string and is skipped below.
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        // Any int is copied unchanged; a non-int value leaves Wavelength at the
                        // new object's initial value.
                        ew1.Wavelength = (int)value;
                    }
                    // The object is returned whether or not a value was applied.
                    ret = ew1;
                    break;

                case TimeProgramConstant.EnumFLDCommand.EmWavelength:
                    TimeProgramData.FLD_DetB_Command_EmissionWavelength1 emw1 = new TimeProgramData.FLD_DetB_Command_EmissionWavelength1();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw1.Wavelength = (int)value;
                    }
                    ret = emw1;
                    break;

                // The channel-numbered wavelength cases 2 to 4 map to the DetB
                // ExcitationWavelength and EmissionWavelength classes with the matching number.
                case TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
                    TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 ew2 = new TimeProgramData.FLD_DetB_Command_ExcitationWavelength2();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew2.Wavelength = (int)value;
                    }
                    ret = ew2;
                    break;

                case TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
                    TimeProgramData.FLD_DetB_Command_EmissionWavelength2 emw2 = new TimeProgramData.FLD_DetB_Command_EmissionWavelength2();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw2.Wavelength = (int)value;
                    }
                    ret = emw2;
                    break;

                case TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
                    TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 ew3 = new TimeProgramData.FLD_DetB_Command_ExcitationWavelength3();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew3.Wavelength = (int)value;
                    }
                    ret = ew3;
                    break;

                case TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
                    TimeProgramData.FLD_DetB_Command_EmissionWavelength3 emw3 = new TimeProgramData.FLD_DetB_Command_EmissionWavelength3();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw3.Wavelength = (int)value;
                    }
                    ret = emw3;
                    break;

                case TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
                    TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 ew4 = new TimeProgramData.FLD_DetB_Command_ExcitationWavelength4();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ew4.Wavelength = (int)value;
                    }
                    ret = ew4;
                    break;

                case TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
                    TimeProgramData.FLD_DetB_Command_EmissionWavelength4 emw4 = new TimeProgramData.FLD_DetB_Command_EmissionWavelength4();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        emw4.Wavelength = (int)value;
                    }
                    ret = emw4;
                    break;

                // The lamp setting accepts either an int or a numeric string.
                case TimeProgramConstant.EnumFLDCommand.XeLamp:
                    TimeProgramData.FLD_DetB_Command_Lamp lamp = new TimeProgramData.FLD_DetB_Command_Lamp();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        lamp.XeLamp = (int)value;
                    }
                    ret = lamp;
                    break;

                // As for detector A, no string conversion is done here, so only a boxed int sets
                // Response.
                case TimeProgramConstant.EnumFLDCommand.Response:
                    TimeProgramData.FLD_DetB_Command_Response res = new TimeProgramData.FLD_DetB_Command_Response();
                    // Set parameter.
                    if (value is int)
                    {
                        res.Response = (int)value;
                    }
                    ret = res;
                    break;

                case TimeProgramConstant.EnumFLDCommand.CellTemp:
                    TimeProgramData.FLD_DetB_Command_UseTemperatureControl tc = new TimeProgramData.FLD_DetB_Command_UseTemperatureControl();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        // Only exactly 1 turns temperature control on; any other int turns it off.
                        tc.Temperature = ((int)value == 1) ?
                            true : false;
                    }
                    ret = tc;
                    break;

                // Gain, Sensitivity and both recorder ranges copy the parsed int with no range
                // check.
                case TimeProgramConstant.EnumFLDCommand.Gain:
                    TimeProgramData.FLD_DetB_Command_Gain gain = new TimeProgramData.FLD_DetB_Command_Gain();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        gain.Gain = (int)value;
                    }
                    ret = gain;
                    break;

                case TimeProgramConstant.EnumFLDCommand.Sensitivity:
                    TimeProgramData.FLD_DetB_Command_Sensitivity sens = new TimeProgramData.FLD_DetB_Command_Sensitivity();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        sens.Sensitivity = (int)value;
                    }
                    ret = sens;
                    break;

                case TimeProgramConstant.EnumFLDCommand.RecorderRange:
                    TimeProgramData.FLD_DetB_Command_AnalogOutput1Range ao1 = new TimeProgramData.FLD_DetB_Command_AnalogOutput1Range();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ao1.RecorderRange = (int)value;
                    }
                    ret = ao1;
                    break;

                case TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch:
                    TimeProgramData.FLD_DetB_Command_AnalogOutput2Range ao2 = new TimeProgramData.FLD_DetB_Command_AnalogOutput2Range();
                    // Convert the kind of value.
                    if (value is string)
                    {
                        int parsedValue = 0;
                        if (int.TryParse((string)value, out parsedValue)) { value = parsedValue; }
                    }
                    // Set parameter.
                    if (value is int)
                    {
                        ao2.RecorderRange = (int)value;
                    }
                    ret = ao2;
                    break;

                // These three commands carry no value; the value argument is ignored.
                case TimeProgramConstant.EnumFLDCommand.RF_Plot:
                    TimeProgramData.FLD_DetB_Command_RF_Plot rf = new TimeProgramData.FLD_DetB_Command_RF_Plot();
                    ret = rf;
                    break;

                case TimeProgramConstant.EnumFLDCommand.Zero:
                    TimeProgramData.FLD_DetB_Command_Zero zero = new TimeProgramData.FLD_DetB_Command_Zero();
                    ret = zero;
                    break;

                case TimeProgramConstant.EnumFLDCommand.Mark:
                    TimeProgramData.FLD_DetB_Command_Mark mark = new TimeProgramData.FLD_DetB_Command_Mark();
                    ret = mark;
                    break;

                // An unmatched or Unknown command returns null for detector B as well.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Create a new instance of Command information
        /// </summary>
        /// <param name="moduleType">Mudule type</param>
        /// <param name="moduleText">Module text</param>
        /// <param name="resourceObject">Resource class object</param>
        /// <returns>Command information class</returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            // The as cast gives null both for a null resourceObject and for an object of another
            // type, and the next line turns both into a null result.
            IUCResources resource = resourceObject as IUCResources;
            if (resource == null) return null;
            return new TimeProgramCommandInformation(moduleType, moduleText, resource);
        }

        /// <summary>
        /// Convert the type of the translation object into a internal code.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="port">Port</param>
        /// <param name="moduleName">Module name</param>
        /// <param name="moduleType">Module type</param>
        /// <param name="moduleText">Module text</param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // The base call runs first so that both out parameters are assigned before the
            // override replaces them for FLD modules.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

            if (moduleID == MethodUIResources.MODULE_TYPE_FLD)
            {
                // Port A selects detector A and port B selects detector B; this choice later
                // decides which factory CreateTimeProgramCommand uses.
                if (port == MethodUIResources.MODULE_PORT_A)
                {
                    moduleType = TimeProgramConstant.EnumModule.FLD_A;
                    // The module text is taken straight from moduleName, replacing what the base
                    // method returned.
                    moduleText = moduleName;
                }
                else if (port == MethodUIResources.MODULE_PORT_B)
                {
                    moduleType = TimeProgramConstant.EnumModule.FLD_B;
                    moduleText = moduleName;
                }
                else
                {
                    // Any other port number falls back to detector A, so an FLD module on an
                    // unexpected port builds DetA commands.
                    moduleType = TimeProgramConstant.EnumModule.FLD_A;
                    moduleText = moduleName;
                }
            }
        }

        /// <summary>
        /// Acquire an initial value.
        /// </summary>
        /// <param name="type">Module type</param>
        /// <param name="command">Command</param>
        /// <returns>Initial value</returns>
        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            // The type argument is not read, so both detectors get the same initial value for a
            // given command.
            object ret = null;

            // A null command or a command of another enum type returns null without consulting the
            // map.
            if (command is TimeProgramConstant.EnumFLDCommand)
            {
                // _timeProgramCommnadMap is inherited from the base class; whatever it returns for
                // this command is passed through unchanged.
                ret = this._timeProgramCommnadMap.GetInitialValue((TimeProgramConstant.EnumFLDCommand)command);
            }

            return ret;
        }
    }
}
