/*
 * Turns one time-program line into a timed property value, or null when none can be made, which
 * the caller skips. The base factory claims commands starting with its prefix and takes the rest
 * after one separator character as a key. It looks up that key's description and parses the
 * argument by its kind. The oven and pump classes handle a few named commands themselves and pass
 * everything else to a base instance built with their own prefix.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using System.Globalization;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    #region 基本用
    public class PropertyValueFactoryPGMTime : IPropertyValueFactoryPGM
    {
        private string _commandTypeID = string.Empty;
        public PropertyValueFactoryPGMTime(string commandTypeID)
        {
            _commandTypeID = commandTypeID;
        }

        #region IPropertyValueFactoryPGM
        /// <summary>
        /// A command equal to the prefix itself also passes here, though Create then returns null
        /// for it.
        /// </summary>
        public bool CheckCommandType(string commandType)
        {
            return commandType.StartsWith(_commandTypeID);
        }

        public IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData)
        {
            // The +1 skips the separator after the prefix. With prefix "Integrated_Oven_Command"
            // (23 characters), FRONTLENGTH is 24, so "Integrated_Oven_Command_X" yields the key
            // "X".
            int FRONTLENGTH = _commandTypeID.Length + 1;
            string command = timeProgramData.CommandType.GetStringValue();
            // Using <= rejects commands with nothing after the separator, which would otherwise
            // give an empty key.
            if (command.Length <= FRONTLENGTH)
            {
                return null;
            }
            string keyName = command.Substring(FRONTLENGTH);
            IUCKeyIdentification keyIdentification = descriptions.GetResourceDescription(keyName);
            if (keyIdentification == null)
            {
                return null;
            }
            if (keyIdentification is IUCKeyIdentificationDouble)
            {
                double number;
                // Invariant culture makes "." the decimal point, and clearing AllowThousands makes
                // "1,000" fail rather than parse as 1000.
                if (!double.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                {
                    return null;
                }
                // The ID is built from the full command, not from the stripped key.
                return new PropertyValue<double>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), number);
            }
            if (keyIdentification is IUCKeyIdentificationInt)
            {
                int number;
                if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                {
                    return null;
                }
                return new PropertyValue<int>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), number);
            }
            // bool.TryParse accepts only "True" or "False" text in any letter case, with no
            // numeric forms.
            if (keyIdentification is IUCKeyIdentificationBool)
            {
                bool flag;
                if (!bool.TryParse(timeProgramData.CommandArg.GetStringValue(), out flag))
                {
                    return null;
                }

                return new PropertyValue<bool>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), flag);
            }
            if (keyIdentification is IUCKeyIdentificationString)
            {
                return new PropertyValue<string>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), timeProgramData.CommandArg.GetStringValue());
            }
            // A description of any other kind gives null.
            return null;
        }
        #endregion

    }
    #endregion

    #region 特殊なオーブン
    public class PropertyValueFactoryPGMTimeOven : IPropertyValueFactoryPGM
    {
        #region 定数
        /// <summary>
        /// Prefix that this class and its base instance claim.
        /// </summary>
        private const string COMMAND_TYPE = "Integrated_Oven_Command";
        #endregion
        private PropertyValueFactoryPGMTime _default;

        public PropertyValueFactoryPGMTimeOven()
        {
            _default = new PropertyValueFactoryPGMTime(COMMAND_TYPE);
        }

        #region IPropertyValueFactoryPGM メンバ

        public bool CheckCommandType(string commandType)
        {
            return _default.CheckCommandType(commandType);
        }

        public IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData)
        {
            string command = timeProgramData.CommandType.GetStringValue();
            // Off always yields the int 1 at the line's time; the argument and descriptions are
            // not consulted.
            if (command == "Integrated_Oven_Command_Off")
            {
                return new PropertyValue<int>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), 1);
            }
            // Valve position is parsed as an int directly, without a description lookup.
            if (command == "Integrated_Oven_Command_Valve_Position")
            {
                int number;
                if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                {
                    return null;
                }
                return new PropertyValue<int>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), number);
            }

            // Every other oven command goes through the generic description-driven path.
            return _default.Create(descriptions, timeProgramData);
        }
        #endregion
    }
    #endregion

    #region 特殊なPUMP
    public class PropertyValueFactoryPGMTimePump : IPropertyValueFactoryPGM
    {
        #region 定数
        /// <summary>
        /// Prefix that this class and its base instance claim.
        /// </summary>
        private const string COMMAND_TYPE = "Integrated_Pump_Command";
        #endregion
        private PropertyValueFactoryPGMTime _default;

        public PropertyValueFactoryPGMTimePump()
        {
            _default = new PropertyValueFactoryPGMTime(COMMAND_TYPE);
        }

        #region IPropertyValueFactoryPGM メンバ

        public bool CheckCommandType(string commandType)
        {
            return _default.CheckCommandType(commandType);
        }

        public IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData)
        {
            string command = timeProgramData.CommandType.GetStringValue();
            // The degassing unit argument is parsed as an int without a description lookup; text
            // that isn't an int gives null.
            if (command == "Integrated_Pump_Command_DegassingUnit")
            {
                int number;
                if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                {
                    return null;
                }
                return new PropertyValue<int>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), number);
            }
            // These two commands keep their argument as text, whatever the descriptions say.
            if (command == "Integrated_Pump_Command_SolenoidValve" || command == "Integrated_Pump_Command_Port")
            {
                return new PropertyValue<string>(PropertyIDCreator.CreateUCID(command, true), timeProgramData.Time.GetDoubleValue(), timeProgramData.CommandArg.GetStringValue());
            }
            return _default.Create(descriptions, timeProgramData);
        }
        #endregion
    }
    #endregion

}
