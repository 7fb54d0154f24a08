using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// Provides the feature to create instances that is IPropertyValueInternal class.
    /// This class is for FLD
    /// </summary>
    public class PropertyValueFactoryPGMTimeFLD : IPropertyValueFactoryPGM
    {
        /// <summary>
        /// The command type
        /// </summary>
        private const string COMMAND_TYPE = "FLD_DetB_Command";

        /// <summary>
        /// Fields of PropertyValueFactoryPGMTime
        /// </summary>
        private PropertyValueFactoryPGMTime _default;

        /// <summary>
        /// Initializes a new instance of the PropertyValueFactoryPGMTimeFLD class.
        /// </summary>
        public PropertyValueFactoryPGMTimeFLD()
        {
            // Every FLD command not listed in the switch is handled by this general factory, built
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
            const string RF_Plot = "FLD_DetB_Command_RF_Plot";
            const string Zero = "FLD_DetB_Command_Zero";
            const string Mark = "FLD_DetB_Command_Mark";

            switch (commandType)
            {

                // These three commands take no argument; each one is stored as the value 1 at its
                // time point.
                case RF_Plot:
                case Zero:
                case Mark:

                    // It's to as the signal becomes On

                    // Time and 1
                    return new PropertyValue<int>(
                    PropertyIDCreator.CreateUCID(commandType, true),
                    timeProgramData.Time.GetDoubleValue(),
                    1);

            }

            // call base class
            return this._default.Create(descriptions, timeProgramData);

        }
    }
}
