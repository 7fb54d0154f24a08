using System;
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
    /// This class is for RID
    /// </summary>
    public class PropertyValueFactoryPGMTimeRID : IPropertyValueFactoryPGM
    {
        /// <summary>
        /// The command type
        /// </summary>
        private const string COMMAND_TYPE = "RID_DetB_Command";

        /// <summary>
        /// Fields of PropertyValueFactoryPGMTime
        /// </summary>
        private PropertyValueFactoryPGMTime _default;

        /// <summary>
        /// Initializes a new instance of the PropertyValueFactoryPGMTimeRID class.
        /// </summary>
        public PropertyValueFactoryPGMTimeRID()
        {
            // Every command type this class does not map itself is handed to this general factory,
            // built for the same command-type prefix.
            this._default = new PropertyValueFactoryPGMTime(COMMAND_TYPE);
        }

        /// <summary>
        /// Check whether can create specified name of the command type.
        /// </summary>
        /// <param name="commandType">commandtype value</param>
        /// <returns>returns whether can create specified name of the command type</returns>
        public bool CheckCommandType(string commandType)
        {
            // Acceptance is decided only by the general factory, so every command listed in the
            // switch below must also pass its check, or Create is never reached.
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
            const string PolarityType = "RID_DetB_Command_PolarityType";
            const string ThresholdLevel = "RID_DetB_Command_ThresholdLevel";
            const string Balance = "RID_DetB_Command_Balance";
            const string PurgeStart = "RID_DetB_Command_PurgeStart";
            const string PurgeEnd = "RID_DetB_Command_PurgeEnd";
            const string Zero = "RID_DetB_Command_Zero";
            const string Mark = "RID_DetB_Command_Mark";

            // Matching is exact and case-sensitive on the full command name; any other name falls
            // through to the general factory at the end.
            switch (commandType)
            {
                // Int
                case PolarityType:

                    int confInt;
                    // Argment　parse　to　int
                    if (!int.TryParse(timeProgramData.CommandArg.GetStringValue(), NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out confInt))
                    {
                        // A command argument that is not an integer yields no property at all, so
                        // that command is dropped rather than sent with a default value.
                        return null;
                    }

                    // Time and Int
                    return new PropertyValue<int>(
                        PropertyIDCreator.CreateUCID(commandType, true),
                        timeProgramData.Time.GetDoubleValue(),
                        confInt);

                    // Double
                case ThresholdLevel:

                    double confDouble;
                    // Argment　parse　to　double
                    if (!double.TryParse(timeProgramData.CommandArg.GetStringValue(),
                        NumberStyles.Float, CultureInfo.InvariantCulture, out confDouble))
                    {
                        // NumberStyles.Float with the invariant culture accepts "1.5" and "1e2", but
                        // it rejects "1,5" as a decimal value, and the command is then dropped.
                        return null;
                    }

                    // Time and Double
                    return new PropertyValue<double>(
                        PropertyIDCreator.CreateUCID(commandType, true),
                        timeProgramData.Time.GetDoubleValue(),
                        confDouble);

                // These commands take no argument; each one is stored as the value 1 at its
                // program time, which marks the event as switched on.
                case Balance:
                case PurgeStart:
                case PurgeEnd:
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
