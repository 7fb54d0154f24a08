using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Globalization;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// Provides the feature to create instances that is IPropertyValueInternal class.
    /// This class is for Syscon
    /// </summary>
    public class PropertyValueFactoryPGMTimeSyscon : IPropertyValueFactoryPGM
    {
        /// <summary>
        /// The command type
        /// </summary>
        private const string COMMAND_TYPE = "Integrated_Syscon_Command";

        /// <summary>
        /// Fields of PropertyValueFactoryPGMTime
        /// </summary>
        private PropertyValueFactoryPGMTime _default;

        /// <summary>
        /// Initializes a new instance of the PropertyValueFactoryPGMTimeSyscon class.
        /// </summary>
        public PropertyValueFactoryPGMTimeSyscon()
        {
            // Every Syscon command not handled in the switch is passed to this general factory,
            // built for the same prefix.
            this._default = new PropertyValueFactoryPGMTime(COMMAND_TYPE);
        }

        /// <summary>
        /// Check whether can create specified name of the command type.
        /// </summary>
        /// <param name="commandType">commandtype value</param>
        /// <returns>returns whether can create specified name of the command type</returns>
        public bool CheckCommandType(string commandType)
        {
            // The switch in Create is only reached for command types that this check accepts.
            return this._default.CheckCommandType(commandType);
        }

        /// <summary>
        /// create a instance with specified resource dictionary and commandg
        /// </summary>
        /// <param name="descriptions">resource dictionary</param>
        /// <param name="timeProgramData">instance of TimeProgramData</param>
        /// <returns>created instance</returns>
        public IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData)
        {
            string commandType = timeProgramData.CommandType.GetStringValue();
            const string Start = "Integrated_Syscon_Command_Start";
            const string Stop = "Integrated_Syscon_Command_Stop";
            const string Purge = "Integrated_Syscon_Command_Purge";
            switch (commandType)
            {

                // Start and Stop carry no argument; each one is recorded as the value 1 at its
                // time point, so the event fires there.
                case Start:
                case Stop:

                    // It's to as the signal becomes On

                    // Time and 1
                    return new PropertyValue<int>(
                    PropertyIDCreator.CreateUCID(commandType, true),
                    timeProgramData.Time.GetDoubleValue(),
                    1);

                    // Int
                case Purge:

                    int confInt;
                    // Argment　parse　to　int
                    if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out confInt))
                    {
                        // An argument that does not parse as an integer makes Create return null,
                        // and no Purge property is produced.
                        return null;
                    }

                    // Time and Int
                    return new PropertyValue<int>(
                        PropertyIDCreator.CreateUCID(commandType, true),
                        timeProgramData.Time.GetDoubleValue(),
                        confInt);
            }

            // call base class
            return this._default.Create(descriptions, timeProgramData);

        }
    }
}
