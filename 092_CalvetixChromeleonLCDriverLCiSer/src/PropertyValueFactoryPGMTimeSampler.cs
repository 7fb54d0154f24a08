using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// Provides the feature to create instances that is IPropertyValueInternal class.
    /// This class is for Autosamper
    /// </summary>
    public class PropertyValueFactoryPGMTimeSampler : IPropertyValueFactoryPGM
    {
        /// <summary>
        /// The command type
        /// </summary>
        private const string COMMAND_TYPE = "Integrated_Autosampler_Command";

        /// <summary>
        /// Fields of PropertyValueFactoryPGMTime
        /// </summary>
        private PropertyValueFactoryPGMTime _default;

        /// <summary>
        /// Initializes a new instance of the PropertyValueFactoryPGMTimeSampler class.
        /// </summary>
        public PropertyValueFactoryPGMTimeSampler()
        {
            // Every autosampler command not listed in the switch falls back to this general
            // factory, built for the same prefix.
            this._default = new PropertyValueFactoryPGMTime(COMMAND_TYPE);
        }

        /// <summary>
        /// Check whether can create specified name of the command type.
        /// </summary>
        /// <param name="commandType">commandtype value</param>
        /// <returns>returns whether can create specified name of the command type</returns>
        public bool CheckCommandType(string commandType)
        {
            // Acceptance comes only from the general factory, so any command added to the switch
            // must also pass this check.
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
            const string Rinse = "Integrated_Autosampler_Command_Rinse";
            const string Inject = "Integrated_Autosampler_Command_Inject";
            const string Spurge = "Integrated_Autosampler_Command_Spurge";

            switch (commandType)
            {

                // Rinse, Inject and Spurge take no argument; each one becomes the value 1 at its
                // time point.
                case Rinse:
                case Inject:
                case Spurge:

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
