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
    /// This class is for UVD
    /// </summary>
    public class PropertyValueFactoryPGMTimeUVD : IPropertyValueFactoryPGM
    {
        /// <summary>
        /// The command type
        /// </summary>
        private const string COMMAND_TYPE = "Integrated_UVD_Command";

        /// <summary>
        /// Fields of PropertyValueFactoryPGMTime
        /// </summary>
        private PropertyValueFactoryPGMTime _default;

        /// <summary>
        /// Initializes a new instance of the PropertyValueFactoryPGMTimeUVD class.
        /// </summary>
        public PropertyValueFactoryPGMTimeUVD()
        {
            // Every UVD command not listed in the switch is handled by this general factory, built
            // for the same prefix.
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
            const string LampType = "Integrated_UVD_Command_Lamp";
            const string Zero = "Integrated_UVD_Command_Zero";
            const string Waste = "Integrated_UVD_Command_Waste";
            const string PolarityType = "Integrated_UVD_Command_PolarityType";

            switch (commandType)
            {
                // Int　
                case LampType:
                // Lamp and PolarityType keep the parsed integer as the setting, for example the
                // argument "2" at time 1.5 gives the value 2 at 1.5.
                case PolarityType:

                    int confInt;
                    // Argment　parse　to　int
                    if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out confInt))
                    {
                        // An argument that does not parse as an integer returns null, so the
                        // command is left out.
                        return null;
                    }

                    // Time and Int
                    return new PropertyValue<int>(
                        PropertyIDCreator.CreateUCID(commandType, true),
                        timeProgramData.Time.GetDoubleValue(),
                        confInt);

                // Zero takes no argument and is recorded as the value 1 at its time point.
                case Zero:

                    // It's to as the signal becomes On

                    // Time and 1
                    return new PropertyValue<int>(
                    PropertyIDCreator.CreateUCID(commandType, true),
                    timeProgramData.Time.GetDoubleValue(),
                    1);
                // Waste is converted the same way as Lamp: the argument is parsed as an integer
                // and stored at the command time.
                case Waste:
                    int confInt2;
                    // Argment　parse　to　int
                    if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out confInt2))
                    {
                        return null;
                    }

                    // Time and Int
                    return new PropertyValue<int>(
                        PropertyIDCreator.CreateUCID(commandType, true),
                        timeProgramData.Time.GetDoubleValue(),
                        confInt2);
            }

            // call base class
            return this._default.Create(descriptions, timeProgramData);

        }
    }
}
